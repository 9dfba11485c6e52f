/*
 * Handles a player-lookup UI. Start restores the saved language into the main page's dropdown,
 * shows a random online-player figure and caches the sibling components. Update runs every frame:
 * it enables search only when the name field has text, starts a search on Enter, keeps the video
 * progress bar and play/pause button in step with the VideoController, and quits on Escape.
 * PlayerSearch builds a filtered players query from the input, resets the player page's tabs and
 * fields, and hands the URL to the PlayerInfo coroutine. MatchsPlayer later requests matches by
 * appending playerID to matchUrl.
 */
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;
using System;
public partial class Connection : MonoBehaviour {

    //MAIN
    private Page page;

    
    //Languages
    [Header("Language")]
    public Language[] languages;
    /// <summary>
    /// Index into languages; starts at 0 and is replaced in Start by the saved "Language"
    /// preference when the two differ.
    /// </summary>
    private int langInt;

    //Champions
    [Header("Champions")]
    public List <Champions.ChampionDatabase> ranged;
    public List <Champions.ChampionDatabase> melee;
    public List <Champions.ChampionDatabase> support;
    private string lastChampName;
    private Champions.ChampionDatabase championSelected;

    //UI
    [Header("UI")]
    public Animator hudAnimator;
    public GameObject playerPage, mainPage, championsPage;
    public GameObject loading;
    public GameObject erroBox;
    public InputField playerNameInput;
    public Sprite[] costGaugeSprites;
    /// <summary>
    /// Set once in Start to a value from 850 to 1849, because the integer overload of Random.Range
    /// excludes its upper bound.
    /// </summary>
    private int randomOnlinePlayers;

    //Sprites
    [Header("Sprites")]
    public Sprite rangedSprite;
    public Sprite meleeSprite;
    public Sprite supportSprite;
    
    //Seasons ID
    [Header("Seasons")]
    public int totalSeasons;

    //Lists
    [Header("Lists")]
    public GameObject championProfilePrefab;
    public List <Champions.ChampionProfile> championProfileList;
    public List<Champions.ChampionProfile> championProfileListOrder;
    public List<Champions.ChampionProfile> championProfileMain;

    public GameObject championInfoPrefab;
    public List<Champions.ChampionDatabase> championInfoList;
    public List<GameObject> championInfoGameobjectList;

    private Titles titles;

    //Battlerites
    public Champions.BattleritesType[] battleriteTypes;
    public GameObject battleritePrefab;
    public List<GameObject> battleriteGameObjectList;

    //league id
    public List<LeagueList> leagueAllList;
    public List<LeagueList> leagueListSolo;
    public List<LeagueList> leagueList2v2;
    public List<LeagueList> leagueList2v2List;
    private int int2v2List;

    public List<LeagueList> leagueList3v3;
    public List<LeagueList> leagueList3v3List;
    private int int3v3List;

    public List<string> llnames;
    public List<string> llids;
    public List<string> llicons;
    public string stringidList;

    private Champions champions;
     //Matchs
    public GameObject teamStatsPrefab;
    public GameObject sectionTeamPrefab;
    public GameObject historyPrefab;
    public GameObject historyChampPrefab;

     //Keep information

    private Maps maps; //we search for maps informations based on Maps class keep it there.
    private VideoController videoController;

    private bool videoDone;

    private JsonData jsonDataPlayer;
    private JsonData jsonDataMembersTeam2v2;
    private JsonData jsonDataMembersTeam3v3;
    private JsonData jsonDataMatches;
    private JsonData jsonDataTeams;

    private JsonData jsonDataOnlinePlayers;
    private JsonData jsonMatchs;
    private JsonData jsonAllMembersTeam;
    private JsonData jsonAllMembersMatchTeam;

    private string playerName;
    private string playerID;
    //Match information
    public List<MatchInfo> matchinfo;

    private string playersOnlines;

    #region Base Functions
    void Start () {
        DontDestroyOnLoad(this);
        Screen.SetResolution(720, 1280, true);

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice langInt stays 0
        // and the dropdown keeps its scene setting; a saved index outside languages would throw
        // here.
        if(langInt != PlayerPrefs.GetInt("Language"))
        {
            langInt = PlayerPrefs.GetInt("Language");
            mainPage.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Dropdown>().captionText.text = languages[langInt].languageName;
            mainPage.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Image>().sprite = languages[langInt].languageSprite;
            mainPage.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Dropdown>().value = langInt;
        }

        lastChampName = "";
        randomOnlinePlayers = UnityEngine.Random.Range(850, 1850);
        mainPage.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = randomOnlinePlayers.ToString();

        // These components are looked up on this same GameObject; Update dereferences
        // videoController every frame, so a missing VideoController fails there with a
        // NullReferenceException.
        titles = GetComponent<Titles>();
        champions = GetComponent<Champions>();
        maps = GetComponent<Maps>();
        videoController = GetComponent<VideoController>();
        // Seeds the league lists with their placeholder entries before any search has run.
        ResetPlayerList();
    }
	
	void Update () {
        // Search works only with non-empty input; either keyboard Enter key then acts like
        // pressing the search button.
        if(playerNameInput.text.Length > 0)
        {
            mainPage.transform.GetChild(2).GetChild(1).GetComponent<Button>().interactable = true;
            if (Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))
            {
                // While the error box is showing, Enter closes it instead of searching, so one
                // keypress cannot both dismiss the error and resend the query.
                if (!erroBox.activeSelf)
                {
                    PlayerSearch();
                }
                else
                {
                    erroBox.SetActive(false);
                }
            }
        }else
        {
            mainPage.transform.GetChild(2).GetChild(1).GetComponent<Button>().interactable = false;
        }

        // Progress fill and the "elapsed/total" label, both to one decimal place, update only
        // while the clip plays.
        if (videoController.IsPlaying)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(3).GetChild(0).GetComponent<Image>().fillAmount = (float)videoController.NTime;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(4).GetComponent<Text>().text = ((float)videoController.NTime).ToString("F1")+"/"+(videoController.TotalDuration).ToString("F1");
        }

        // The play/pause button is rebuilt from the player state each frame. Playing and unpaused
        // shows the pause icon wired to PauseVideo; not playing shows the play icon wired to
        // UnpauseVideo. Playing but paused leaves the button as it is.
        if(videoController.GetClip != null)
        {
            if (videoController.IsPlaying)
            {
                if (!videoController.IsPaused)
                {

                    championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/pause");
                    // Clearing before adding keeps exactly one listener on the button, even though
                    // this runs every frame.
                    championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(1).GetComponent<Button>().onClick.RemoveAllListeners();
                    championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { PauseVideo(); });

                }
            }
            else
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/play-button");
                championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(1).GetComponent<Button>().onClick.RemoveAllListeners();
                championsPage.transform.GetChild(1).GetChild(0).GetChild(15).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { UnpauseVideo(); });
            }
        }
        // GetKey is true on every frame the key is held, so the quit request repeats until the
        // application exits.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    #endregion
    #region DATAS
    /// <summary>
    /// Turns a 20-character timestamp into the all-dash "yyyy-MM-dd-HH-mm-ss" form. For
    /// "2018-03-05T14:22:10Z", index 10 'T' becomes '-', the colons at 13 and 16 become '-', and
    /// the character at 19 is dropped, giving "2018-03-05-14-22-10". Any other length or layout
    /// makes ParseExact throw FormatException.
    /// </summary>
    public string FormatTimestamp(string s)
    {
    
        s = s.Remove(10, 1);
        s = s.Insert(10, "-");
        s = s.Remove(10, 1);
        s = s.Insert(10, "-");
        s = s.Remove(13, 1);
        s = s.Insert(13, "-");
        s = s.Remove(16, 1);
        s = s.Insert(16, "-");
        s = s.Remove(19, 1);
        
        string matchString;
        // Parsing with the invariant culture checks that each field is a real date or time value.
        // The result is then rewritten with the sortable "s" pattern, whose 'T' at index 10 is
        // swapped for '-' next.
        DateTime conTime = DateTime.ParseExact(s, "yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture);
        string sortableTime = conTime.ToString("s");
        sortableTime = sortableTime.Remove(10, 1);
        sortableTime = sortableTime.Insert(10, "-");
        // Starting from sortableTime in "yyyy-MM-dd-HH:mm:ss" form, replacing index 13 and 16
        // gives the same all-dash layout the parse step accepted, e.g. "2018-03-05-14-22-10".
        matchString = sortableTime.Remove(13, 1);
        matchString = matchString.Insert(13, "-");
        matchString = matchString.Remove(16, 1);
        matchString = matchString.Insert(16, "-");
        return matchString;
    }

    public void PlayerSearch() {
        // Clears the league lists first, so entries from the previous player do not mix with this
        // search.
        ResetPlayerList();

        string URL = "";

        if (mainPage.transform.GetChild(2).GetChild(2).GetComponent<Dropdown>().value == 0)
        //if it's name
        {
            // The input text goes into the query string escaped, and the dropdown index decides
            // whether it is sent as a name (0) or as an id filter.
            URL = playersUrl + "?filter[playerNames]=" + Uri.EscapeDataString(playerNameInput.text);
        }
        else
        //if it's id
        {
            URL = playersUrl + "?filter[playerIds]=" + Uri.EscapeDataString(playerNameInput.text);
        }

        // Resets the tab look to its first state: the first tab label is bright and the others
        // blue, matching the "Gen" flag set true below.
        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        playerPage.transform.GetChild(3).GetChild(2).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        hudAnimator.SetTrigger("MainToPlayer");
        hudAnimator.SetBool("General", true);

        hudAnimator.SetBool("Gen", true);
        hudAnimator.SetBool("Tea", false);
        hudAnimator.SetBool("His", false);


        // The first tab's button is disabled and the other two are enabled, so only the tabs not
        // currently shown can be clicked.
        playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetComponent<Button>().enabled = false;
        playerPage.transform.GetChild(1).GetChild(4).GetChild(2).GetComponent<Button>().enabled = true;

        playerPage.transform.GetChild(1).GetChild(4).GetChild(3).GetComponent<Button>().enabled = true;

        playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetChild(0).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        playerPage.transform.GetChild(1).GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        playerPage.transform.GetChild(1).GetChild(4).GetChild(3).GetChild(0).GetComponent<Text>().color = new Color32(97, 169, 225, 255);

        // Records that the player page is now the active page.
        page = Page.playerPage;

        // Clears values left from the previous player's view before the coroutine fills in new
        // data.
        playerPage.transform.GetChild(0).GetChild(19).GetChild(0).gameObject.SetActive(false);
        playerPage.transform.GetChild(0).GetChild(20).GetComponent<Text>().text = "0";
        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Button>().enabled = false;
        playerPage.transform.GetChild(0).GetChild(22).GetComponent<InputField>().text = "";
        // The request runs as a coroutine, so PlayerSearch returns before any response arrives.
        StartCoroutine(PlayerInfo(URL));
        
    }

    /// <summary>
    /// Each of the three lists ends with a single empty string, so index 0 is a blank entry ahead
    /// of any real league entries. The concatenated id string also starts empty.
    /// </summary>
    public void ResetPlayerList()
    {
        llnames.Clear();
        llnames.Add("");
        llids.Clear();
        llids.Add("");
        llicons.Clear();
        llicons.Add("");

        stringidList = "";
    }

    public void MatchsPlayer()
    {
        // The id is appended straight to matchUrl with no separator or escaping, so matchUrl must
        // already end where the id belongs.
        string URL = matchUrl + playerID;
        StartCoroutine(LoadMatchs(URL));
    }
    #endregion
}
