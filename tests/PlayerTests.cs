/*
 * Exercises the player lookup screen end to end. Each test builds its own App, searches by name or
 * ID, and acts on the controller through Do. Search and Do both return something that accepts
 * another Do, so steps can chain. Results are read back by child-index paths under the Main and
 * Player roots, and the tests compare text, colours, sprites, active flags, animator bools and the
 * last trigger. Every expected value depends on the data the App serves for names such as Alpha,
 * Bravo, Loner and Nobody.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void StartShowsTheOnlineCountAndEnablesSearchOnceTextIsTyped()
    {
        // The using declaration disposes the App when the test ends.
        using var app = new App();
        // Only the bounds of the online count are checked, and InRange is inclusive, so both 850
        // and 1849 pass.
        Assert.InRange(int.Parse(app.Text(app.Main, 1, 1).text), 850, 1849);
        // While the name input is empty, the search button at Main 2, 1 stays disabled; typing any
        // text enables it.
        Assert.False(app.Button(app.Main, 2, 1).interactable);
        app.Do(c => c.playerNameInput.text = "Alpha");
        Assert.True(app.Button(app.Main, 2, 1).interactable);
    }

    [Fact]
    public void SearchByNameFillsTheProfileChampionsModesAndRankedPanels()
    {
        using var app = new App();
        app.Search("alpha");
        GameObject p = app.Player;
        Assert.True(p.activeSelf);
        // Each path is a chain of GetChild indexes from the root passed in, so (p, 0, 5) is child
        // 5 of child 0 of the player page.
        Assert.Equal("Alpha", app.Text(p, 0, 5).text);
        Assert.Equal(30, app.Text(p, 0, 5).fontSize);
        // The player ID is shown in an InputField rather than a Text, so it is read through that
        // component.
        Assert.Equal("101", app.At(p, 0, 22).GetComponent<InputField>().text);
        Assert.Equal("The Zenith", app.Text(p, 0, 6).text);
        Assert.Equal("Lv. 7", app.Text(p, 0, 7).text);
        Assert.Equal("11/9", app.Text(p, 0, 8).text);
        // The record 11/9 gives 11 / (11 + 9) = 0.55, so the rate shows 55%, and that rate falls
        // in the green band.
        Assert.Equal("55%", app.Text(p, 0, 10).text);
        Assert.Equal(App.Green, app.Text(p, 0, 10).color);

        Assert.Equal("Ruh Kaan", app.Text(p, 0, 13).text);
        Assert.Equal("3/3", app.Text(p, 0, 15).text);
        Assert.Equal(App.Orange, app.Text(p, 0, 17).color);
        // The champion list holds one row per champion in the order Jade, Lucie, Ruh Kaan, and
        // child 1 of each row is the name.
        Transform rows = app.At(p, 2, 0, 0, 0);
        Assert.Equal(new[] { "Jade", "Lucie", "Ruh Kaan" }, Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetChild(1).GetComponent<Text>().text));
        // The second row belongs to Lucie and shows 100% and Level 2.
        Assert.Equal("100%", rows.GetChild(1).GetChild(5).GetComponent<Text>().text);
        Assert.Equal("Level 2", rows.GetChild(1).GetChild(2).GetComponent<Text>().text);

        // In the modes panel under 1, 1, 3, a record of 4/6 gives 4 / 10 = 40%, which is orange,
        // matching the 40% row in TeamRuleTests.
        Assert.Equal("4/6", app.Text(p, 1, 1, 3, 1, 1).text);
        Assert.Equal(App.Orange, app.Text(p, 1, 1, 3, 1, 2).color);
        Assert.Equal("0%", app.Text(p, 1, 1, 3, 2, 2).text);
        Assert.Equal("30%", app.Text(p, 1, 1, 3, 4, 2).text);
        Assert.Equal(App.Green, app.Text(p, 1, 1, 3, 5, 2).color);

        // The ranked panel has three blocks: block 0 with no team name, block 1 with the
        // two-member team and block 2 with the three-member team. The league text sits at child 3
        // in block 0 but at child 4 in the other two.
        Assert.Equal("Gold", app.Text(p, 1, 1, 0, 3).text);
        Assert.Equal("Division 3", app.Text(p, 1, 1, 0, 4).text);
        Assert.Equal("Platinum", app.Text(p, 1, 1, 1, 4).text);
        // The emblem sprite is chosen by league, and Platinum uses Interface/4.
        Assert.Equal("Interface/4", app.Image(p, 1, 1, 1, 3).sprite.name);
        Assert.Equal("Alpha & Bravo", app.Text(p, 1, 1, 1, 12).text);
        Assert.Equal("Champion", app.Text(p, 1, 1, 2, 4).text);
        Assert.Equal("Trio", app.Text(p, 1, 1, 2, 12).text);
        Assert.Equal(Color.white, app.Text(p, 1, 1, 2, 9).color);
        // Once the result is drawn, the loading overlay must be hidden again.
        Assert.False(app.connection.loading.activeSelf);
    }

    [Fact]
    public void SearchByIdIsChosenOnTheDropdownAndSentWithEnter()
    {
        using var app = new App();
        // Dropdown value 1 switches the search to ID mode, which also changes the input
        // placeholder to ID....
        app.Do(c => app.Dropdown(app.Main, 2, 2).value = 1);
        Assert.Equal("ID...", app.Text(app.Main, 2, 0, 0).text);
        // Pressing Return inside the same Do submits the search without clicking the button, and
        // ID 107 resolves to the player Leagues.
        app.Do(c => { c.playerNameInput.text = "107"; Input.Press(KeyCode.Return); });
        Assert.Equal("Leagues", app.Text(app.Player, 0, 5).text);
    }

    [Fact]
    public void AnUnknownPlayerShowsTheErrorBoxThatEnterClosesAndClosingReturnsToMain()
    {
        using var app = new App();
        app.Search("Nobody");
        Assert.True(app.connection.erroBox.activeSelf);
        // The error text is compared character for character, separator included.
        Assert.Equal("Player not found`Player Info", app.Text(app.connection.erroBox, 1).text);
        app.Do(c => Input.Press(KeyCode.Return));
        Assert.False(app.connection.erroBox.activeSelf);

        // DesactiveErroBox both hides the box and fires the PlayerToMain trigger, which sends the
        // view back to the main page.
        app.Search("Nobody").Do(c => c.DesactiveErroBox());
        Assert.False(app.connection.erroBox.activeSelf);
        Assert.Equal("PlayerToMain", app.Hud.lastTrigger);
    }

    [Fact]
    public void AServerThatCannotBeReachedShowsTheErrorText()
    {
        using var app = new App(serverUp: false);
        app.Search("Alpha");
        Assert.True(app.connection.erroBox.activeSelf);
        Assert.Equal("Could not reach the server", app.Text(app.connection.erroBox, 1).text);
        // The loading overlay is also cleared when the request fails.
        Assert.False(app.connection.loading.activeSelf);
    }

    [Fact]
    public void TeamsTabListsTeamsAndAMembersButtonOpensThatMember()
    {
        using var app = new App();
        app.Search("Alpha").Do(c => c.ButtonPlayerTeams());
        Transform list = app.At(app.Player, 1, 2, 0, 0, 0);
        // The five rows are a 2v2 header, two 2v2 teams, a 3v3 header and one 3v3 team, so headers
        // and teams share one list.
        Assert.Equal(5, list.childCount);
        Assert.Equal("2v2", list.GetChild(0).GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Alpha & Bravo", list.GetChild(1).GetChild(9).GetComponent<Text>().text);
        Assert.Equal("Platinum", list.GetChild(1).GetChild(6).GetComponent<Text>().text);
        Assert.Equal("Interface/4", list.GetChild(1).GetChild(5).GetComponent<Image>().sprite.name);
        // A team name that is too long is cut and ends in an ellipsis.
        Assert.Equal("A Very Long Team...", list.GetChild(2).GetChild(9).GetComponent<Text>().text);
        Assert.Equal(App.Red, list.GetChild(2).GetChild(2).GetComponent<Text>().color);
        // Child 12 is hidden on this 2v2 team's row but shown on the 3v3 team's row.
        Assert.False(list.GetChild(2).GetChild(12).gameObject.activeSelf);
        Assert.Equal("3v3", list.GetChild(3).GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Trio", list.GetChild(4).GetChild(9).GetComponent<Text>().text);
        Assert.True(list.GetChild(4).GetChild(12).gameObject.activeSelf);

        // The member button at child 11 of a team row opens that member's profile. Bravo's title
        // code has no entry, so the title reads Unknown.
        app.Do(c => list.GetChild(1).GetChild(11).GetComponent<Button>().onClick.Invoke());
        Assert.Equal("Bravo", app.Text(app.Player, 0, 5).text);
        Assert.Equal("Unknown", app.Text(app.Player, 0, 6).text);

        // Searching again reuses the same list container, so the old rows are replaced by a single
        // placeholder row.
        app.Search("Loner").Do(c => c.ButtonPlayerTeams());
        Assert.Equal(1, list.childCount);
        Assert.Equal("No team this season", list.GetChild(0).GetChild(0).GetComponent<Text>().text);
    }

    [Fact]
    public void RankedPanelMemberButtonsOpenTheChosenMember()
    {
        using var app = new App();
        // The member button at child 14 of the 2v2 block opens Bravo. ButtonView3v3 takes a member
        // index, and index 2 opens Echo.
        app.Search("Alpha").Do(c => app.Button(app.Player, 1, 1, 1, 14).onClick.Invoke());
        Assert.Equal("Bravo", app.Text(app.Player, 0, 5).text);
        app.Search("Alpha").Do(c => c.ButtonView3v3(2));
        Assert.Equal("Echo", app.Text(app.Player, 0, 5).text);
    }

    [Fact]
    public void HistoryBuildsACardPerMatchWithDatesMapsModesResultsScoresAndChampions()
    {
        using var app = new App();
        app.Search("Alpha").Do(c => c.ButtonPlayerHistory());
        Transform list = app.At(app.Player, 1, 3, 0, 0, 0);
        // One card is built per match, twelve for Alpha.
        Assert.Equal(12, list.childCount);
        Transform won = list.GetChild(0), lost = list.GetChild(5);
        Assert.Equal("03/09/2018", won.GetChild(3).GetComponent<Text>().text);
        Assert.Equal("Map: Mount Araz - Day", won.GetChild(4).GetComponent<Text>().text);
        Assert.Equal("Ranked - 2v2", won.GetChild(2).GetComponent<Text>().text);
        // On a won card the bar image is green, child 17 is shown and child 18 is hidden; on a
        // lost card the colour is red.
        Assert.Equal(App.Green, won.GetChild(1).GetComponent<Image>().color);
        Assert.True(won.GetChild(17).gameObject.activeSelf);
        Assert.False(won.GetChild(18).gameObject.activeSelf);
        Assert.Equal("3", won.GetChild(6).GetComponent<Text>().text);
        Assert.Equal("1", won.GetChild(8).GetComponent<Text>().text);
        // Child 12 is a champion slot that a 2v2 card leaves hidden, while a 3v3 card fills slots
        // up to child 16.
        Assert.False(won.GetChild(12).gameObject.activeSelf);
        Assert.Equal("Jade", won.GetChild(10).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Alpha", list.GetChild(1).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Delta", list.GetChild(4).GetChild(1).GetComponent<Text>().text);
        // An actor with no champion match shows Unknow, the text the Champions lookup returns.
        Assert.Equal("Unknow", list.GetChild(4).GetChild(2).GetComponent<Text>().text);

        Assert.Equal("Casual - 3v3", lost.GetChild(2).GetComponent<Text>().text);
        // A map ID that has no entry is labelled Unknown.
        Assert.Equal("Map: Unknown", lost.GetChild(4).GetComponent<Text>().text);
        Assert.Equal(App.Red, lost.GetChild(1).GetComponent<Image>().color);
        Assert.Equal("1", lost.GetChild(6).GetComponent<Text>().text);
        Assert.Equal("3", lost.GetChild(8).GetComponent<Text>().text);
        Assert.Equal("Ruh Kaan", lost.GetChild(10).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Ashka", lost.GetChild(16).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Echo", list.GetChild(10).GetChild(1).GetComponent<Text>().text);

        // Changing the Main dropdown at 0, 2, 1 to 1 and reopening history redraws the cards with
        // the first two date fields swapped and the map label prefixed Mapa.
        app.Do(c => app.Dropdown(app.Main, 0, 2, 1).value = 1).Do(c => c.ButtonPlayerHistory());
        Assert.Equal("09/03/2018", list.GetChild(0).GetChild(3).GetComponent<Text>().text);
        Assert.Equal("Mapa: Unknown", list.GetChild(5).GetChild(4).GetComponent<Text>().text);
    }

    [Fact]
    public void APlayerWithoutMatchesGetsTheMatchNotFoundText()
    {
        using var app = new App();
        app.Search("Loner").Do(c => c.ButtonPlayerHistory());
        // A player with no matches gets its own error text, and loading is still cleared.
        Assert.True(app.connection.erroBox.activeSelf);
        Assert.Equal("Player not found- Match Info", app.Text(app.connection.erroBox, 1).text);
        Assert.False(app.connection.loading.activeSelf);
    }

    [Fact]
    public void SeasonDropdownAsksForTotalSeasonsLessTheChosenValue()
    {
        using var app = new App();
        // Per the test name, season value 1 asks for the total number of seasons less 1, and each
        // block is redrawn with that season's data.
        app.Search("Alpha").Do(c => app.Dropdown(app.Player, 1, 4, 0).value = 1);
        Assert.Equal("Past Duo", app.Text(app.Player, 1, 1, 1, 12).text);
        Assert.Equal("Silver", app.Text(app.Player, 1, 1, 1, 4).text);
        // Blocks that have no data for the chosen season read Unranked.
        Assert.Equal("Unranked", app.Text(app.Player, 1, 1, 0, 3).text);
        Assert.Equal("Unranked", app.Text(app.Player, 1, 1, 2, 4).text);
    }

    [Fact]
    public void TabsAndBackButtonsSwitchPagesFlagsAndTabStates()
    {
        using var app = new App();
        GameObject p = app.Player;
        app.Search("Alpha").Do(c => c.ButtonPlayerTeams());
        // The animator bools Tea, Gen and His are exclusive: opening one tab clears the other two.
        Assert.True(app.Hud.GetBool("Tea") && !app.Hud.GetBool("Gen") && !app.Hud.GetBool("His"));
        Assert.Equal(App.Active, app.Text(p, 1, 4, 2, 0).color);
        // The open tab takes the active colour and its button is disabled, so it can't be pressed
        // again.
        Assert.False(app.Button(p, 1, 4, 2).enabled);
        app.Do(c => c.ButtonPlayerHistory());
        Assert.True(app.Hud.GetBool("His") && !app.Hud.GetBool("Tea"));
        Assert.Equal(App.Inactive, app.Text(p, 1, 4, 2, 0).color);
        app.Do(c => c.ButtonPlayerGeneral());
        Assert.True(app.Hud.GetBool("Gen") && !app.Hud.GetBool("His"));
        // Going back to General empties the history list.
        Assert.Equal(0, app.At(p, 1, 3, 0, 0, 0).childCount);

        // Switching between champion stats and general info fires GeneralToStats or StatsToGeneral
        // and sets the General bool. The page just left keeps an enabled button, and the page
        // shown gets the active text colour.
        app.Do(c => c.ButtonPlayerChampStats());
        Assert.Equal("GeneralToStats", app.Hud.lastTrigger);
        Assert.False(app.Hud.GetBool("General"));
        Assert.Equal(App.Active, app.Text(p, 3, 2).color);
        Assert.True(app.Button(p, 3, 1).enabled);
        app.Do(c => c.ButtonPlayerGeneralInfo());
        Assert.Equal("StatsToGeneral", app.Hud.lastTrigger);
        Assert.True(app.Hud.GetBool("General"));
        Assert.Equal(App.Active, app.Text(p, 3, 1).color);
        Assert.True(app.Button(p, 3, 2).enabled);
        // Returning to general info leaves the champion list empty.
        Assert.Equal(0, app.At(p, 2, 0, 0, 0).childCount);

        // The label is blanked first so that the refill by ChampionProfileListButton can be seen.
        app.Text(p, 0, 13).text = "";
        app.Do(c => c.ChampionProfileListButton());
        Assert.Equal("Ruh Kaan", app.Text(p, 0, 13).text);

        int online = int.Parse(app.Text(app.Main, 1, 1).text);
        app.Do(c => c.ButtonReturnPlayerToMainPage());
        Assert.Equal("PlayerToMain", app.Hud.lastTrigger);
        // Returning to main redraws the online count within 29 below to 30 above its last value.
        Assert.InRange(int.Parse(app.Text(app.Main, 1, 1).text), online - 29, online + 30);
    }

    [Fact]
    public void ProfilePlayerButtonRedrawsThePlayerAndRankedPanels()
    {
        using var app = new App();
        GameObject p = app.Player;
        app.Search("Alpha");
        // Three labels are blanked first so that the redraw by ProfilePlayerButton can be seen.
        app.Text(p, 0, 13).text = app.Text(p, 1, 1, 3, 1, 1).text = app.Text(p, 1, 1, 1, 4).text = "";
        // Console error output is captured during the call, and the finally block restores the
        // previous writer even if the call throws.
        TextWriter error = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try { app.Do(c => c.ProfilePlayerButton()); }
        finally { Console.SetError(error); }
        Assert.DoesNotContain("couldn't be started", log.ToString());
        Assert.Equal("Ruh Kaan", app.Text(p, 0, 13).text);
        // Exactly three rows remain, so the redraw replaces the old champion rows instead of
        // adding to them.
        Assert.Equal(3, app.At(p, 2, 0, 0, 0).childCount);
        Assert.Equal("4/6", app.Text(p, 1, 1, 3, 1, 1).text);
        Assert.Equal("Platinum", app.Text(p, 1, 1, 1, 4).text);
    }

    [Fact]
    public void ButtonMatchTogglesTheMarkerAndCounts()
    {
        using var app = new App();
        // ButtonMatch toggles the marker at 0, 19, 0 and sets the count beside it, moving from 1
        // back to 0 on the second press.
        app.Search("Alpha").Do(c => c.ButtonMatch());
        Assert.True(app.At(app.Player, 0, 19, 0).gameObject.activeSelf);
        Assert.Equal("1", app.Text(app.Player, 0, 20).text);
        app.Do(c => c.ButtonMatch());
        Assert.False(app.At(app.Player, 0, 19, 0).gameObject.activeSelf);
        Assert.Equal("0", app.Text(app.Player, 0, 20).text);
    }
}
