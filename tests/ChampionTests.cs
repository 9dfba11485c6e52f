/*
 * Drives the champions page through Connection's handlers and the scene's own Button events, then
 * reads results by child-index paths under app.Champions and from the HUD animator's last trigger
 * and bools. Each test builds its own App on tests/data.json, where Jade, Lucie and Ruh Kaan
 * appear, and Do runs frames after each action. Under the page, 0,0,0,0 is the champion list, 1,0
 * the detail panel with skills at 1,0,3,1, and 1,1,0,0,0,0 the battlerite grid.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChampionTests
{
    /// <summary>
    /// Child 2 of each list entry holds its champion's name, so this gives the names in list order.
    /// </summary>
    static string[] Names(Transform list) =>
        Enumerable.Range(0, list.childCount).Select(i => list.GetChild(i).GetChild(2).GetComponent<Text>().text).ToArray();

    [Fact]
    public void ChampionsPageListsFiltersAndShowsTheChosenChampion()
    {
        using var app = new App();
        GameObject page = app.Champions;
        Transform list = app.At(page, 0, 0, 0, 0);
        app.Do(c => c.ButtonChampionsPage());
        Assert.Equal("MainToChampion", app.Hud.lastTrigger);
        Assert.Equal(new[] { "Jade", "Lucie", "Ruh Kaan" }, Names(list));
        Assert.True(list.GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.Equal("Jade", app.Text(page, 1, 0, 1).text);
        Assert.Equal("The Gunslinger", app.Text(page, 1, 0, 2).text);
        Assert.Equal("Ranged", app.Text(page, 1, 0, 4, 0).text);
        Assert.Equal("Free", app.Text(page, 1, 0, 5, 0).text);
        Assert.Equal("HP: 140", app.Text(page, 1, 0, 7).text);
        Assert.Equal("Jade Skill 1", app.Text(page, 1, 0, 3, 1, 10).text);

        // Each filter leaves only champions of its class and colors its own label under page child
        // 2 with App.Active: index 2 for Melee, 4 for Support.
        app.Do(c => c.OrganizeChampionInfoListMelee());
        Assert.Equal(new[] { "Ruh Kaan" }, Names(list));
        Assert.Equal(App.Active, app.Text(page, 2, 2).color);
        app.Do(c => c.OrganizeChampionInfoListRanged());
        Assert.Equal(new[] { "Jade" }, Names(list));
        Assert.True(list.GetChild(0).GetChild(0).gameObject.activeSelf);
        app.Do(c => c.OrganizeChampionInfoListSupport());
        Assert.Equal(new[] { "Lucie" }, Names(list));
        Assert.Equal(App.Active, app.Text(page, 2, 4).color);

        // Clicking button child 1 of the only entry shows Lucie; the Hud bool Info turns on and
        // the class icon follows her class.
        app.Do(c => list.GetChild(0).GetChild(1).GetComponent<Button>().onClick.Invoke());
        Assert.Equal("Lucie", app.Text(page, 1, 0, 1).text);
        Assert.Equal("Support", app.Text(page, 1, 0, 4, 0).text);
        Assert.Equal("Classes/Support", app.Image(page, 1, 0, 4).sprite.name);
        Assert.Equal("2000", app.Text(page, 1, 0, 5, 0).text);
        Assert.Equal("Free", app.Text(page, 1, 0, 6, 0).text);
        Assert.True(app.Hud.GetBool("Info"));
        Assert.True(list.GetChild(0).GetChild(0).gameObject.activeSelf);

        app.Do(c => c.ButtonChampionInfo());
        Assert.Equal("ChampionInfoToSelect", app.Hud.lastTrigger);
        Assert.False(app.Hud.GetBool("Info"));
        app.Do(c => c.ButtonReturnChampionsToMainPage());
        Assert.Equal("ChampionToMain", app.Hud.lastTrigger);
    }

    [Fact]
    public void SkillsShowNameHotkeyCooldownCostOrEnergyCastAndTypes()
    {
        using var app = new App();
        GameObject page = app.Champions;
        // By the test's name, panel children 0 to 8 are the skill buttons, 10 the name, 13 the
        // hotkey box, 14 the cooldown, 15 the cost or energy, 16 the cast time, 17 the types line
        // and 19 the video button.
        Transform panel = app.At(page, 1, 0, 3, 1);
        Text Label(params int[] path) => app.Text(page, new[] { 1, 0, 3, 1 }.Concat(path).ToArray());
        void Click(int skill) => app.Do(c => panel.GetChild(skill).GetComponent<Button>().onClick.Invoke());
        app.Do(c => c.ButtonChampionsPage());
        Click(4);
        Assert.Equal("Jade Skill 5", Label(10).text);
        Assert.Equal("Jade Skill 5 Desc", Label(12, 0, 0, 0).text);
        Assert.Equal("E", Label(13, 0).text);
        Assert.Equal(30, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal("6s", Label(14, 0).text);
        Assert.Equal("0", Label(15, 0).text);
        Assert.Equal("0.5s", Label(16, 0).text);
        // The chosen skill's button takes the "(active)" sprite while the others keep their plain
        // one.
        Assert.Equal("Jade Skill 5 (active)", panel.GetChild(4).GetComponent<Image>().sprite.name);
        Assert.Equal("Jade Skill 1", panel.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.False(panel.GetChild(19).gameObject.activeSelf);
        Click(3);
        Assert.Equal("Projectile, Debuff, AoE", Label(17).text);
        Assert.Equal("+10%", Label(15, 0).text);
        Click(1);
        Assert.Equal("Projectile, Debuff", Label(17).text);
        Click(2);
        // Box 13 is resized on each choice, so every width is checked right after its click: 30
        // for Jade's fifth skill, whose hotkey reads E, and 75 here.
        Assert.False(panel.GetChild(15).gameObject.activeSelf);
        Assert.Equal(75, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);
        Click(8);
        Assert.Equal("-100", Label(15, 0).text);
        Assert.Equal("Gauge/100", app.Image(page, 1, 0, 3, 1, 11, 1).sprite.name);
        Assert.Equal(135, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);
        Click(6);
        Assert.Equal("Gauge/50", app.Image(page, 1, 0, 3, 1, 11, 1).sprite.name);
        Assert.Equal(30, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);
        Click(7);
        Assert.Equal("Gauge/25", app.Image(page, 1, 0, 3, 1, 11, 1).sprite.name);
        Assert.Equal(110, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);

        // The Support filter first leaves Lucie as the only entry, then her entry's button is
        // clicked; her skills 7 and 0 give widths other than Jade's.
        app.Do(c => c.OrganizeChampionInfoListSupport()).Do(c => app.At(page, 0, 0, 0, 0, 0, 1).GetComponent<Button>().onClick.Invoke());
        Click(7);
        Assert.Equal(150, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);
        Click(0);
        Assert.Equal(60, panel.GetChild(13).GetComponent<RectTransform>().sizeDelta.x);
    }

    [Fact]
    public void BuffsLoreAndBackReuseTheDetailPanel()
    {
        using var app = new App();
        GameObject page = app.Champions;
        Transform panel = app.At(page, 1, 0, 3, 1);
        app.Do(c => c.ButtonChampionsPage());
        Assert.False(app.At(page, 1, 0, 12).gameObject.activeSelf);
        string[] borders = { "Champions/Abilities/buff", "Champions/Abilities/debuff", "Champions/Abilities/mix" };
        // Detail children 9, 10 and 11 are the buff, debuff and mix buttons; each click puts its
        // border at 11,0 of the skill panel and its name in the types line.
        for (int i = 0; i < 3; i++)
        {
            app.Do(c => app.Button(page, 1, 0, 9 + i).onClick.Invoke());
            Assert.Equal(borders[i], app.Image(page, 1, 0, 3, 1, 11, 0).sprite.name);
            Assert.Equal(app.Text(page, 1, 0, 3, 1, 17).text, new[] { "Buff", "Debuff", "Mix" }[i]);
            Assert.Equal("Jade " + new[] { "Buff", "Debuff", "Mix" }[i] + " (active)", app.Image(page, 1, 0, 9 + i).sprite.name);
        }
        Assert.False(panel.GetChild(13).gameObject.activeSelf);
        Assert.Equal("Jade Mix_Buff_Desc", app.Text(page, 1, 0, 3, 1, 12, 0, 0, 0).text);

        // The button at 3,0 toggles lore: child 9 replaces the skill name and the button reads See
        // Skills; a second click brings back skill 1, not the mix chosen before, and reads Read
        // Lore.
        app.Do(c => app.Button(page, 1, 0, 3, 0).onClick.Invoke());
        Assert.True(panel.GetChild(9).gameObject.activeSelf);
        Assert.False(panel.GetChild(10).gameObject.activeSelf);
        Assert.Equal("Jade", app.Text(page, 1, 0, 3, 1, 9, 0, 0, 0).text);
        Assert.Equal("See Skills", app.Text(page, 1, 0, 3, 0, 0).text);
        app.Do(c => app.Button(page, 1, 0, 3, 0).onClick.Invoke());
        Assert.False(panel.GetChild(9).gameObject.activeSelf);
        Assert.True(panel.GetChild(13).gameObject.activeSelf);
        Assert.Equal("Jade Skill 1", app.Text(page, 1, 0, 3, 1, 10).text);
        Assert.Equal("Read Lore", app.Text(page, 1, 0, 3, 0, 0).text);
    }

    [Fact]
    public void BattleritesFillATwoColumnGridAndTheTabsSwitch()
    {
        using var app = new App();
        GameObject page = app.Champions;
        Transform grid = app.At(page, 1, 1, 0, 0, 0, 0);
        app.Do(c => c.ButtonChampionsPage());
        Assert.Equal(5, grid.childCount);
        Assert.Equal("Jade Battlerite 3", grid.GetChild(2).GetChild(0).GetComponent<Text>().text);
        Assert.Equal("<color='#6bb5ff'>Defense</color>", grid.GetChild(2).GetChild(3).GetComponent<Text>().text);
        Assert.Equal("Battlerites/Defense", grid.GetChild(2).GetChild(2).GetComponent<Image>().sprite.name);
        // Index 1 sits right of index 0 in the first row and index 2 starts the second row at the
        // left, so a row holds two items.
        Assert.Equal(new Vector3(190, 0, 0), grid.GetChild(1).localPosition);
        Assert.Equal(new Vector3(-150, -420, 0), grid.GetChild(2).localPosition);
        // The content height is item count times a step: 5 × 225 = 1125 for Jade, while Ruh Kaan's
        // 4 items below give 4 × 211 = 844.
        Assert.Equal(5 * 225, app.At(page, 1, 1, 0, 0, 0).GetComponent<RectTransform>().sizeDelta.y);

        // Switching to Ruh Kaan replaces Jade's five items: exactly four remain, all named after
        // him.
        app.Do(c => c.OrganizeChampionInfoListMelee()).Do(c => app.At(page, 0, 0, 0, 0, 0, 1).GetComponent<Button>().onClick.Invoke());
        Assert.Equal(new[] { "Ruh Kaan Battlerite 1", "Ruh Kaan Battlerite 2", "Ruh Kaan Battlerite 3", "Ruh Kaan Battlerite 4" },
            Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject.name));
        Assert.Equal(4 * 211, app.At(page, 1, 1, 0, 0, 0).GetComponent<RectTransform>().sizeDelta.y);

        string[] flags = { "Over", "Battle", "Cosme", "Respo" };
        System.Action<Connection>[] tabs = { c => c.ButtonChampionOverview(), c => c.ButtonChampionBattlerites(), c => c.ButtonChampionCosmetics(), c => c.ButtonChampionResponses() };
        // Each tab sets exactly one of the Hud bools Over, Battle, Cosme and Respo, and colors
        // only its own label, page 1,4,0 to 1,7,0, with App.Active.
        for (int i = 0; i < 4; i++)
        {
            app.Do(tabs[i]);
            Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3 }, flags.Select(app.Hud.GetBool));
            Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3 }, Enumerable.Range(4, 4).Select(t => app.Text(page, 1, t, 0).color.Equals((Color)App.Active)));
        }
    }

    [Fact]
    public void SkillVideoPlaysAdvancesPausesResumesAndCloses()
    {
        using var app = new App();
        GameObject page = app.Champions;
        Transform player = app.At(page, 1, 0, 15);
        app.Do(c => c.ButtonChampionsPage()).Do(c => app.Button(page, 1, 0, 3, 1, 19).onClick.Invoke());
        Assert.True(player.gameObject.activeSelf);
        // FrameLoop.Run steps in 1/30 s frames, and VideoPlayer.Update adds each frame's time only
        // while playing; the last argument of the next assert compares to one decimal place.
        FrameLoop.Run(1.5);
        Assert.Equal(0.5, app.Image(page, 1, 0, 15, 3, 0).fillAmount, 1);
        Assert.Equal("0.5/1.0", app.Text(page, 1, 0, 15, 4).text);
        Assert.Equal("Interface/pause", app.Image(page, 1, 0, 15, 1).sprite.name);

        app.Do(c => app.Button(page, 1, 0, 15, 1).onClick.Invoke());
        // While paused VideoPlayer.Update adds nothing, so a second of frames leaves the shown
        // time at 0.5.
        FrameLoop.Run(1);
        Assert.Equal("Interface/play-button", app.Image(page, 1, 0, 15, 1).sprite.name);
        Assert.Equal("0.5/1.0", app.Text(page, 1, 0, 15, 4).text);
        app.Do(c => app.Button(page, 1, 0, 15, 1).onClick.Invoke());
        FrameLoop.Run(0.6);
        Assert.Equal("Interface/pause", app.Image(page, 1, 0, 15, 1).sprite.name);
        Assert.Equal("0.7/1.0", app.Text(page, 1, 0, 15, 4).text);

        // The VideoPlayer sits on the Connection's GameObject, not under the player panel, so
        // closing must stop it as well as hide the panel.
        app.Do(c => c.CloseVideo());
        Assert.False(player.gameObject.activeSelf);
        Assert.False(app.connection.GetComponent<UnityEngine.Video.VideoPlayer>().isPlaying);
        app.Do(c => c.PlayVideoSkill(0)).Do(c => app.Button(page, 1, 0, 3, 1, 1).onClick.Invoke());
        Assert.False(player.gameObject.activeSelf);
    }
}
