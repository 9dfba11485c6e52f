/*
 * Drives tab switching and localisation for a Unity HUD with player and champion pages, and
 * declares the serializable data types and endpoint URLs used alongside it. Each tab handler gives
 * the chosen label an active colour and the others an inactive one, disables the open tab's Button
 * so it cannot be clicked again, and drives hudAnimator through triggers and bools of which only
 * one is true at a time. The player tabs set their bools through coroutines that first wait half a
 * second. SwitchLanguage saves the chosen language, switches LocalizationText, then rewrites every
 * label and dropdown it reaches by child index. The child order under mainPage, playerPage and
 * championsPage must therefore match the indices used here.
 */
using System.Collections.Generic;
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System.Collections;

public partial class Connection : MonoBehaviour {

    /// <summary>
    /// Sent as the Authorization header of every request to these endpoints.
    /// </summary>
    private string apiKey = "YOUR_API_KEY";
    public string playersUrl = "https://api.developer.battlerite.com/shards/global/players";
    public string teamsUrl = "https://api.developer.battlerite.com/shards/global/teams";
    /// <summary>
    /// The query sorts by createdAt descending, caps the page at 5 matches and limits results to
    /// the two quick server types listed. It ends at filter[playerIds]=, so player IDs must be
    /// appended before the request is sent.
    /// </summary>
    public string matchUrl = "https://api.developer.battlerite.com/shards/global/matches?sort=-createdAt&page[limit]=5&filter[serverType]=QUICK2V2,QUICK3v3&filter[playerIds]=";

    /// <summary>
    /// Opens the History tab of the player page. The tabs under child 1/4 hold General, Teams and
    /// History at indices 1 to 3, matching the labels SwitchLanguage writes. The chosen tab gets
    /// the active colour and its Button is disabled, while the other two stay clickable.
    /// </summary>
    public void ButtonPlayerHistory()
    {
        Color32 inactive = new Color32(97, 169, 225, 255);
        Color32 active = new Color32(211, 253, 253, 255);
        Transform tabs = playerPage.transform.GetChild(1).GetChild(4);

        tabs.GetChild(1).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(2).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(3).GetChild(0).GetComponent<Text>().color = active;
        tabs.GetChild(1).GetComponent<Button>().enabled = true;
        tabs.GetChild(2).GetComponent<Button>().enabled = true;
        tabs.GetChild(3).GetComponent<Button>().enabled = false;
        // Also disables the General Info button under child 3, the same one
        // ButtonPlayerGeneralInfo disables, so it cannot be clicked while the history view is
        // open.
        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Button>().enabled = false;

        hudAnimator.SetTrigger("PlayerHistory");
        // StartCoroutine runs History only up to its first yield here, so the Gen/Tea/His bools
        // change half a second after the trigger fires. MatchsPlayer is called at once and does
        // not wait for that delay.
        StartCoroutine(History());
        MatchsPlayer();
    }

    /// <summary>
    /// Returns the player page to General Info. General Info is marked active in both tab rows, the
    /// Champion Stats, Teams and History buttons are re-enabled, and the General bool is set before
    /// StatsToGeneral fires.
    /// </summary>
    public void ButtonPlayerGeneralInfo()
    {
        Color32 inactive = new Color32(97, 169, 225, 255);
        Color32 active = new Color32(211, 253, 253, 255);
        Transform pageTabs = playerPage.transform.GetChild(3);
        Transform tabs = playerPage.transform.GetChild(1).GetChild(4);

        pageTabs.GetChild(1).GetComponent<Text>().color = active;
        pageTabs.GetChild(2).GetComponent<Text>().color = inactive;
        pageTabs.GetChild(1).GetComponent<Button>().enabled = false;

        tabs.GetChild(1).GetChild(0).GetComponent<Text>().color = active;
        tabs.GetChild(2).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(3).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(1).GetComponent<Button>().enabled = false;
        tabs.GetChild(2).GetComponent<Button>().enabled = true;
        tabs.GetChild(3).GetComponent<Button>().enabled = true;
        pageTabs.GetChild(2).GetComponent<Button>().enabled = true;

        hudAnimator.SetBool("General", true);
        hudAnimator.SetTrigger("StatsToGeneral");
        StartCoroutine(General());

        // Clears the list under child 2/0/0/0. Unity's Destroy defers removal until the end of the
        // frame, so destroying children while iterating the same Transform does not skip any.
        foreach (Transform child in playerPage.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Clears the content under child 1/3/0/0/0 at once. After 0.5 s it leaves only Gen true.
    /// </summary>
    private IEnumerator General()
    {
        foreach (Transform child in playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(child.gameObject);
        }
        yield return new WaitForSeconds(0.5f);
        hudAnimator.SetBool("Gen", true);
        hudAnimator.SetBool("Tea", false);
        hudAnimator.SetBool("His", false);
    }

    /// <summary>
    /// Does the same clearing and half-second wait as General, but ends with only Tea true.
    /// </summary>
    private IEnumerator Teams()
    {
        foreach (Transform child in playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(child.gameObject);
        }
        yield return new WaitForSeconds(0.5f);
        hudAnimator.SetBool("Gen", false);
        hudAnimator.SetBool("Tea", true);
        hudAnimator.SetBool("His", false);
    }

    /// <summary>
    /// Sets only His true after the same half-second delay, without destroying any children first.
    /// </summary>
    private IEnumerator History()
    {
        yield return new WaitForSeconds(0.5f);
        hudAnimator.SetBool("Gen", false);
        hudAnimator.SetBool("Tea", false);
        hudAnimator.SetBool("His", true);
    }

    /// <summary>
    /// The champion tabs keep exactly one of Over, Battle, Cosme and Respo true, and colour the
    /// matching label among children 4 to 7 (Overview, Battlerites, Cosmetics, Responses). Only
    /// this handler and ButtonChampionBattlerites also fire a transition trigger. The Cosmetics and
    /// Responses handlers change only bools and colours.
    /// </summary>
    public void ButtonChampionOverview()
    {
        hudAnimator.SetBool("Over", true);
        hudAnimator.SetBool("Battle", false);
        hudAnimator.SetBool("Cosme", false);
        hudAnimator.SetBool("Respo", false);
        hudAnimator.SetTrigger("ChampionBattleToOver");

        Color32 inactive = new Color32(97, 169, 225, 255);
        Transform tabs = championsPage.transform.GetChild(1);
        tabs.GetChild(4).GetChild(0).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        tabs.GetChild(5).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(6).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(7).GetChild(0).GetComponent<Text>().color = inactive;
    }

    public void ButtonChampionBattlerites()
    {
        hudAnimator.SetBool("Over", false);
        hudAnimator.SetBool("Battle", true);
        hudAnimator.SetBool("Cosme", false);
        hudAnimator.SetBool("Respo", false);
        hudAnimator.SetTrigger("ChampionOverToBattle");

        Transform tabs = championsPage.transform.GetChild(1);
        // Resets the local position of the RectTransform at child 1/0/0/0 to the origin, so that
        // content starts from the same place each time this tab opens.
        tabs.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);

        Color32 inactive = new Color32(97, 169, 225, 255);
        tabs.GetChild(4).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(5).GetChild(0).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        tabs.GetChild(6).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(7).GetChild(0).GetComponent<Text>().color = inactive;
    }

    public void ButtonChampionCosmetics()
    {
        hudAnimator.SetBool("Over", false);
        hudAnimator.SetBool("Battle", false);
        hudAnimator.SetBool("Cosme", true);
        hudAnimator.SetBool("Respo", false);

        Color32 inactive = new Color32(97, 169, 225, 255);
        Transform tabs = championsPage.transform.GetChild(1);
        tabs.GetChild(4).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(5).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(6).GetChild(0).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        tabs.GetChild(7).GetChild(0).GetComponent<Text>().color = inactive;
    }

    public void ButtonChampionResponses()
    {
        hudAnimator.SetBool("Over", false);
        hudAnimator.SetBool("Battle", false);
        hudAnimator.SetBool("Cosme", false);
        hudAnimator.SetBool("Respo", true);

        Color32 inactive = new Color32(97, 169, 225, 255);
        Transform tabs = championsPage.transform.GetChild(1);
        tabs.GetChild(4).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(5).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(6).GetChild(0).GetComponent<Text>().color = inactive;
        tabs.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
    }

    /// <summary>
    /// Sets the search field's placeholder from the search-type dropdown. Option 0 (Name, as
    /// SwitchLanguage builds it) gives the Name... text, and any other value gives the ID... text.
    /// </summary>
    public void SwitchSearchPlayer()
    {
        Text placeholder = mainPage.transform.GetChild(2).GetChild(0).GetComponent<InputField>().placeholder.GetComponent<Text>();
        if (mainPage.transform.GetChild(2).GetChild(2).GetComponent<Dropdown>().value == 0)
        {
            placeholder.text = LocalizationText.GetText("Name...");
            return;
        }
        placeholder.text = LocalizationText.GetText("ID...");
    }

    public void SwitchLanguage()
    {
        Dropdown languageDropdown = mainPage.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Dropdown>();
        Image languageFlag = mainPage.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Image>();

        // languageDropdown.value is used as an index into languages, so the dropdown's options
        // must line up with that list and stay within its bounds.
        langInt = languageDropdown.value;
        languageDropdown.captionText.text = languages[langInt].languageName;
        languageFlag.sprite = languages[langInt].languageSprite;
        // Stores the index under the Language key of PlayerPrefs, so the choice persists between
        // sessions.
        PlayerPrefs.SetInt("Language", langInt);
        // Must run before the GetText calls below, or they would return text in the previous
        // language.
        LocalizationText.SetLanguage(languages[langInt].languageID);

        // Main page
        mainPage.transform.GetChild(2).GetChild(1).GetComponent<Button>().transform.GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Search");
        // Refreshes the placeholder in the new language and keeps the current Name/ID choice.
        SwitchSearchPlayer();
        mainPage.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Players Online");
        mainPage.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Champions");

        Dropdown searchDropdown = mainPage.transform.GetChild(2).GetChild(2).GetComponent<Dropdown>();
        // Rebuilds the options as Name then ID, which keeps indices 0 and 1 consistent with the
        // value check in SwitchSearchPlayer. The caption is written by hand from the current
        // value.
        searchDropdown.options.Clear();
        searchDropdown.captionText.text = LocalizationText.GetText(searchDropdown.value == 0 ? "Name" : "ID");
        searchDropdown.options.Add(new Dropdown.OptionData(LocalizationText.GetText("Name")));
        searchDropdown.options.Add(new Dropdown.OptionData(LocalizationText.GetText("ID")));

        // Player page
        Text generalInfoText = playerPage.transform.GetChild(3).GetChild(1).GetComponent<Text>();
        generalInfoText.text = LocalizationText.GetText("General Info");
        // Shrinks the font for long translations. A 12-character text such as General Info stays
        // at 30, while anything over 13 characters drops to 24. The labels below follow the same
        // pattern with their own thresholds.
        generalInfoText.fontSize = generalInfoText.text.Length > 13 ? 24 : 30;

        Text championStatsText = playerPage.transform.GetChild(3).GetChild(2).GetComponent<Text>();
        championStatsText.text = LocalizationText.GetText("Champion Stats");
        // Over 20 characters drops Champion Stats from 30 to 20. Main Champion below uses the same
        // limit but only goes from 22 to 20.
        championStatsText.fontSize = championStatsText.text.Length > 20 ? 20 : 30;

        Text mainChampionText = playerPage.transform.GetChild(0).GetChild(14).GetComponent<Text>();
        mainChampionText.text = LocalizationText.GetText("Main Champion");
        mainChampionText.fontSize = mainChampionText.text.Length > 20 ? 20 : 22;

        Transform playerInfo = playerPage.transform.GetChild(1);
        playerInfo.GetChild(1).GetChild(1).GetChild(16).GetComponent<Text>().text = LocalizationText.GetText("Members");
        playerInfo.GetChild(1).GetChild(2).GetChild(16).GetComponent<Text>().text = LocalizationText.GetText("Members");
        playerInfo.GetChild(4).GetChild(1).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("General");
        playerInfo.GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Teams");
        playerInfo.GetChild(4).GetChild(3).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("History");
        playerInfo.GetChild(1).GetChild(3).GetChild(6).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Brawl");
        playerInfo.GetChild(1).GetChild(3).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("League");
        playerInfo.GetChild(1).GetChild(3).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Quickmatch");

        Dropdown seasonDropdown = playerInfo.GetChild(4).GetChild(0).GetComponent<Dropdown>();
        seasonDropdown.options.Clear();
        // Lists seasons newest first, from totalSeasons down to 1. Numbers above 11 become Battle
        // Season n-11, 7 to 11 become Season n-6, 6 is Pre-Season, and 1 to 5 are EA Season n.
        // With totalSeasons at 13, the options run Battle Season 2, Battle Season 1, Season 5 …
        // Season 1, Pre-Season, EA Season 5 … EA Season 1, thirteen entries in all, and each built
        // name serves as a localisation key.
        for (int season = totalSeasons; season > 0; season--)
        {
            string seasonName;
            if (season > 11)
            {
                seasonName = "Battle Season " + (season - 11).ToString();
            }
            else if (season > 6)
            {
                seasonName = "Season " + (season - 6).ToString();
            }
            else if (season == 6)
            {
                seasonName = "Pre-Season";
            }
            else
            {
                seasonName = "EA Season " + season.ToString();
            }
            seasonDropdown.options.Add(new Dropdown.OptionData(LocalizationText.GetText(seasonName)));
        }
        // The caption shows the newest season and matches the top option when totalSeasons exceeds
        // 11. For example, 13 gives Battle Season 2.
        seasonDropdown.captionText.text = LocalizationText.GetText("Battle Season " + (totalSeasons - 11).ToString());

        // Champions page
        Transform championInfo = championsPage.transform.GetChild(1);
        Text readLoreText = championInfo.GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>();
        readLoreText.text = LocalizationText.GetText("Read Lore");
        // Read Lore drops from 20 to 16 when the translated text is longer than 9 characters.
        readLoreText.fontSize = readLoreText.text.Length > 9 ? 16 : 20;

        championInfo.GetChild(0).GetChild(3).GetChild(1).GetChild(16).GetComponent<Text>().text = LocalizationText.GetText("Cast Time");

        Transform categories = championsPage.transform.GetChild(2);
        categories.GetChild(1).GetComponent<Text>().text = LocalizationText.GetText("All");

        Text meleeText = categories.GetChild(2).GetComponent<Text>();
        meleeText.text = LocalizationText.GetText("Melee");
        // Melee, Ranged and Support share one rule: more than 10 characters drops the font from 30
        // to 24.
        meleeText.fontSize = meleeText.text.Length > 10 ? 24 : 30;

        Text rangedText = categories.GetChild(3).GetComponent<Text>();
        rangedText.text = LocalizationText.GetText("Ranged");
        rangedText.fontSize = rangedText.text.Length > 10 ? 24 : 30;

        Text supportText = categories.GetChild(4).GetComponent<Text>();
        supportText.text = LocalizationText.GetText("Support");
        supportText.fontSize = supportText.text.Length > 10 ? 24 : 30;

        championInfo.GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Overview");
        championInfo.GetChild(5).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Battlerites");
        championInfo.GetChild(6).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Cosmetics");
        championInfo.GetChild(7).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Responses");
    }

    public void QuitApplication()
    {
        // Application.Quit has no effect inside the Unity Editor and only closes a built player.
        Application.Quit();
    }

    /// <summary>
    /// Being Serializable lets Unity show and store the public fields of these nested classes in
    /// the Inspector and in serialized assets.
    /// </summary>
    [Serializable]
    public class Stage
    {
        public string stageName;
        public Sprite stageImage;
        public bool stageDay;
        public string stageID;
    }

    [Serializable]
    public class Avatar
    {
        public Sprite avatarSprite;
        public string avatarID;
    }

    [Serializable]
    public class LeagueList
    {
        public string leagueName;
        public string leagueID;
        public string leagueSriteID;
        public int leagueDivision;
        public int leagueLeague;
        public int leagueDivisionRating;
        public int leagueWins;
        public int leagueLoss;
        public int leagueRatewin;
        public string leagueType;
        public List<string> leagueMembersID;
    }

    /// <summary>
    /// Both lists start empty rather than null, so entries can be added straight after
    /// construction. Rosters does the same for its participants.
    /// </summary>
    [Serializable]
    public class MatchInfo
    {
        public List<Rosters> rosters = new List<Rosters>();
        public List<string> roundsIDs = new List<string>();
    }

    [Serializable]
    public class Rosters
    {
        public string rosterID;
        public string teamID;
        public string teamName;
        public bool playerIN;
        public bool enemyOne;
        /// <summary>
        /// Kept as the string the service sends, "true" or "false", rather than a bool.
        /// </summary>
        public string won;
        public List<Participants> participantsIDs = new List<Participants>();
    }

    [Serializable]
    public class Participants
    {
        public string participantID;
        public string playersID;
        public string playerName;
    }

    [Serializable]
    public class Language
    {
        public string languageID;
        public string languageName;
        public Sprite languageSprite;
    }

    /// <summary>
    /// The explicit values 0 to 3 fix each page's number whenever the enum is cast to or from int.
    /// </summary>
    private enum Page
    {
        mainPage = 0,
        championPageInfo = 1,
        championPageSelect = 2,
        playerPage = 3,
    }
}
