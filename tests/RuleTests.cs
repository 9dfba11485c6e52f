/*
 * Tests the lookup components and the video controller on their own, without the App. Each
 * component is added to a fresh GameObject after the shared FrameLoop is reset, and its methods
 * are called directly.
 */
using UnityEngine;
using UnityEngine.Video;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Resets FrameLoop before creating the component, so each test starts from the same loop
    /// state.
    /// </summary>
    static T Make<T>() where T : Component
    {
        FrameLoop.Reset();
        return new GameObject().AddComponent<T>();
    }

    [Fact]
    public void TitlesNameEachRangeAndUnknownForGapsAndCodesPastTheLast()
    {
        Titles titles = Make<Titles>();
        // Title codes map by range: 503 is a known code, 505 falls in a gap and 60171 is past the
        // last code, so both give Unknown.
        Assert.Equal("Founder", titles.ReturnTitle(503));
        Assert.Equal("The Zenith", titles.ReturnTitle(31002));
        Assert.Equal("#2 EA S3 Grand Champion 2v2", titles.ReturnTitle(60036));
        Assert.Equal("#5 Season 4 3v3", titles.ReturnTitle(60170));
        Assert.Equal("Unknown", titles.ReturnTitle(505));
        Assert.Equal("Unknown", titles.ReturnTitle(60171));
    }

    [Fact]
    public void MapNamesMatchExactIdsOnly()
    {
        Maps maps = Make<Maps>();
        Assert.Equal("Sky Ring - Night", maps.ReturnMapName("417DE573937D74E39BF40EB6CF82670B"));
        // Map IDs must match exactly, so the same ID in lower case is not found.
        Assert.Equal("Unknown", maps.ReturnMapName("417de573937d74e39bf40eb6cf82670b"));
        Assert.Equal("Unknown", maps.ReturnMapName("NOT-A-MAP"));
    }

    [Fact]
    public void ChampionsNameMatchActorsThroughBothLookupsAndFindTheirDatabaseEntry()
    {
        Champions champions = Make<Champions>();
        // GetChampionNameMatch maps an actor ID to a key, and GetChampionName maps that key to a
        // display name. An unmatched ID gives Unknow at the first step and still Unknow after the
        // second.
        Assert.Equal("Ashka", champions.GetChampionName(champions.GetChampionNameMatch("1")));
        Assert.Equal("Shen Rao", champions.GetChampionName(champions.GetChampionNameMatch("2139904082")));
        Assert.Equal("Unknow", champions.GetChampionNameMatch("01"));
        Assert.Equal("Unknow", champions.GetChampionName(champions.GetChampionNameMatch("01")));

        var jade = new Champions.ChampionDatabase { championName = "Jade" };
        champions.championDatabase = new[] { new Champions.ChampionDatabase { championName = "Lucie" }, jade };
        // With a two-entry database, 04 resolves to the Jade entry and 05 to none.
        Assert.Same(jade, champions.GetChampionDatabase("04"));
        Assert.Null(champions.GetChampionDatabase("05"));
    }

    [Fact]
    public void FormatTimestampRewritesTheTimestampWithDashes()
    {
        // The T and the colons become dashes and the trailing Z is dropped.
        Assert.Equal("2018-03-05-14-22-10", Make<Connection>().FormatTimestamp("2018-03-05T14:22:10Z"));
    }

    [Fact]
    public void VideoTimesAreMeasuredAgainstTheExactLengthOnTheAssignedPlayer()
    {
        VideoController controller = Make<VideoController>();
        VideoPlayer player = new GameObject().AddComponent<VideoPlayer>();
        controller.video = player;
        // A clip of 745 frames at 30 fps is about 24.833 s long.
        controller.AddVideo(new VideoClip { length = 745 / 30.0, frameCount = 745, frameRate = 30 });
        controller.PlayVideo();
        FrameLoop.Run(24.5);

        Assert.Same(player, controller.video);
        Assert.Equal(745 / 30.0, controller.Duration, 4);
        // After 24.5 s, NTime is 24.5 / 24.833 ≈ 0.9866, and TotalDuration reads 1.
        Assert.Equal(24.5 / (745 / 30.0), controller.NTime, 3);
        Assert.Equal(1, controller.TotalDuration, 4);

        controller.AddVideo(new VideoClip { length = 0.5, frameCount = 15, frameRate = 30 });
        controller.PlayVideo();
        FrameLoop.Run(0.2);
        // For the 0.5 s clip, 0.2 s gives 0.2 / 0.5 = 0.4, measured against the new clip's own
        // length.
        Assert.Equal(0.4, controller.NTime, 3);
    }
}
