/*
 * Pins down the league, rate colour and best-team rules through the App, using three players:
 * Leagues, whose teams cover every league, Rookie, whose games and seasons test league zero, and
 * Chooser, whose seasons each isolate one tie-break.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TeamRuleTests
{
    [Fact]
    public void TeamRowsNameEachLeagueColourRateBandsAndGetAllMemberNamesInBatches()
    {
        using var app = new App();
        app.Search("Leagues").Do(c => c.ButtonPlayerTeams());
        Transform list = app.At(app.Player, 1, 2, 0, 0, 0);
        // The list holds a header row and six 2v2 teams, one per league from Silver to Grand
        // Champion.
        Assert.Equal(7, list.childCount);
        Text Row(int row, int child) => list.GetChild(row).GetChild(child).GetComponent<Text>();
        Assert.Equal(new[] { "Silver", "Gold", "Platinum", "Diamond", "Champion", "Grand Champion" }, Enumerable.Range(1, 6).Select(r => Row(r, 6).text));
        // Emblem sprite numbers run 2 to 7 for Silver to Grand Champion, and Bronze uses 1.
        Assert.Equal(Enumerable.Range(2, 6).Select(i => "Interface/" + i), Enumerable.Range(1, 6).Select(r => list.GetChild(r).GetChild(5).GetComponent<Image>().sprite.name));
        Assert.Equal(new[] { "Leagues & Golf", "Leagues & Hotel", "Leagues & India", "Leagues & Juliet", "Leagues & Kilo", "Leagues & Lima" },
            Enumerable.Range(1, 6).Select(r => Row(r, 9).text));
        // The rate bands are 55% green, 40% orange, 39% red and 0% white, so 40 is orange while 39
        // is already red.
        Assert.Equal(new[] { "55%", "40%", "39%", "0%" }, Enumerable.Range(1, 4).Select(r => Row(r, 2).text));
        Assert.Equal(new Color[] { App.Green, App.Orange, App.Red, Color.white }, Enumerable.Range(1, 4).Select(r => Row(r, 2).color));

        Assert.Equal("Bronze", app.Text(app.Player, 1, 1, 0, 3).text);
        Assert.Equal("Interface/1", app.Image(app.Player, 1, 1, 0, 2).sprite.name);
        Assert.Equal("Grand Champion", app.Text(app.Player, 1, 1, 1, 4).text);
    }

    [Fact]
    public void LeagueZeroIsBronzeOnlyPastTenGamesAndSeasonValuesFiveToSevenShiftTheLeague()
    {
        using var app = new App();
        app.Search("Rookie");
        // League zero without enough games reads Unranked and its emblem image is disabled.
        Assert.Equal("Unranked", app.Text(app.Player, 1, 1, 0, 3).text);
        Assert.False(app.Image(app.Player, 1, 1, 0, 2).enabled);
        // Season value 5 selects a season whose team sits in league zero with enough games, so the
        // team reads Bronze.
        app.Do(c => app.Dropdown(app.Player, 1, 4, 0).value = 5);
        Assert.Equal("Rookies", app.Text(app.Player, 1, 1, 1, 12).text);
        Assert.Equal("Bronze", app.Text(app.Player, 1, 1, 1, 4).text);
        Assert.Equal("Interface/1", app.Image(app.Player, 1, 1, 1, 3).sprite.name);
    }

    [Fact]
    public void BestTeamIsTheHigherLeagueThenLowerDivisionThenHigherRatingAndATieKeepsTheFirst()
    {
        using var app = new App();
        app.Search("Chooser");
        string[] best = { "Higher League", "Lower Division", "Higher Rating", "First Tie" };
        for (int season = 0; season < best.Length; season++)
        {
            // A fresh local each pass binds every lambda to its own season, since a for loop's
            // variable is shared by all passes.
            int value = season;
            app.Do(c => app.Dropdown(app.Player, 1, 4, 0).value = value);
            // Seasons 0 to 3 each test one rule: higher league, then lower division, then higher
            // rating, and a full tie keeps the first team. The 3v3 block follows the same order,
            // with its team names prefixed by T.
            Assert.Equal(best[season], app.Text(app.Player, 1, 1, 1, 12).text);
            Assert.Equal("T " + best[season], app.Text(app.Player, 1, 1, 2, 12).text);
        }
    }
}
