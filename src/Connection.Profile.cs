/*
 * Fills the ranked section of a player page: the solo, best 2v2 and best 3v3 panels, which are
 * children 0, 1 and 2 under playerPage's child 1/1. ProfileElo drives it. It runs AllList first so
 * that leagueAllList is filled, then runs each per-queue list builder inside its own try, so a
 * failure in one resets only that panel to an unranked look. Ranked3v3List picks one team out of
 * leagueAllList and writes its rank, division, record, win rate and name into the UI. It also
 * collects team member IDs into llids, with blank llnames and llicons slots. After a half-second
 * wait, ProfileElo turns those IDs into comma-separated player filter URLs and starts
 * GetAllMembersTeam for them.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine.Networking;


public partial class Connection : MonoBehaviour {

    #region 3v3
    /// <summary>
    /// Keeps the best 3v3 entry as the single element of leagueList3v3, and every qualifying 3v3
    /// entry in leagueList3v3List. Any exception propagates to ProfileElo, which resets the 3v3
    /// panel. One case is an entry with fewer than three member IDs. Another is no qualifying entry
    /// at all, where the index into leagueList3v3 after the avatar block fails.
    /// </summary>
    public void Ranked3v3List() {
        leagueList3v3.Clear();
        leagueList3v3List.Clear();
        for (int i = 0; i < leagueAllList.Count; i++) {
            // Only entries typed "C - 3v3" with a nonzero division, division rating and league
            // count; all others are skipped entirely.
            if (leagueAllList [i].leagueType == "C - 3v3" && leagueAllList [i].leagueDivision != 0 & leagueAllList [i].leagueDivisionRating != 0 & leagueAllList [i].leagueLeague != 0) {
                leagueList3v3List.Add (leagueAllList [i]);
                // The body runs once per existing llids entry, so IDs are added only when llids
                // already holds at least one. The Contains checks keep each ID once, and each new
                // ID gets blank name and icon slots so the three lists stay index-aligned.
                for (int a = 0; a < llids.Count; a++) {

                    if (!llids.Contains (leagueAllList [i].leagueMembersID [0])) {
                        llnames.Add ("");
                        llicons.Add ("");
                        llids.Add (leagueAllList [i].leagueMembersID [0]);
                    } 
                    if (!llids.Contains (leagueAllList [i].leagueMembersID [1])) {
                        llnames.Add ("");
                        llicons.Add ("");
                        llids.Add (leagueAllList [i].leagueMembersID [1]);
                    } 
                    if (!llids.Contains (leagueAllList [i].leagueMembersID [2])) {
                        llnames.Add ("");
                        llicons.Add ("");
                        llids.Add (leagueAllList [i].leagueMembersID [2]);
                    } 
                }
                // Best-team rule: a higher leagueLeague wins; within the same league a lower
                // division number wins; at equal division a higher division rating wins. For
                // example, league 2 division 3 is replaced by league 2 division 1, and league 2
                // division 1 rating 40 is replaced by league 2 division 1 rating 60. A later
                // league 1 entry never replaces either. Ties keep the earlier entry.
                if (leagueList3v3.Count == 0) {
                    leagueList3v3.Clear ();
                    leagueList3v3.Add (leagueAllList [i]);
                } else if (leagueAllList [i].leagueLeague == leagueList3v3 [0].leagueLeague) {
                    if (leagueAllList [i].leagueDivision < leagueList3v3 [0].leagueDivision) {
                        leagueList3v3.Clear ();
                        leagueList3v3.Add (leagueAllList [i]);
                    } else if (leagueAllList [i].leagueDivision == leagueList3v3 [0].leagueDivision && leagueAllList [i].leagueDivisionRating > leagueList3v3 [0].leagueDivisionRating) {
                        leagueList3v3.Clear ();
                        leagueList3v3.Add (leagueAllList [i]);
                    }
                } else if (leagueAllList [i].leagueLeague > leagueList3v3 [0].leagueLeague) {
                    leagueList3v3.Clear ();
                    leagueList3v3.Add (leagueAllList [i]);
                }
            }
        }
        // Loads the team avatar by leagueSriteID. Resources.Load returns null for a missing asset,
        // which the check below replaces with the default avatar, and the catch covers an empty
        // leagueList3v3.
        try {
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/" + leagueList3v3 [0].leagueSriteID);
            if(playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (2).GetComponent<Image> ().sprite==null){
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");
            }
        } catch {
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");
        }

        // Re-enabled on each run because the unranked cases, here and in ProfileElo's catch,
        // disable it.
        playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().enabled = true;
        // For dropdown options 5, 6 and 7 the league is shown one tier lower. The decrement
        // changes the entry object itself, which leagueAllList and leagueList3v3List also hold.
        if (playerPage.transform.GetChild (1).GetChild (4).GetChild (0).GetComponent<Dropdown> ().value == 7 || playerPage.transform.GetChild (1).GetChild (4).GetChild (0).GetComponent<Dropdown> ().value == 6 || playerPage.transform.GetChild (1).GetChild (4).GetChild (0).GetComponent<Dropdown> ().value == 5) {
            leagueList3v3 [0].leagueLeague--;
        }
        // Maps league 0 to 6 to a rank name and the icons Interface/1 to Interface/7. Any other
        // value, such as -1 after the decrement above, leaves the previous text and icon in place.
        switch (leagueList3v3 [0].leagueLeague) {
        case 0:
            // League 0 counts as Bronze only after more than 10 games: 6 wins and 5 losses (11)
            // show Bronze, while 5 and 5 (10) show Unranked with the icon hidden.
            if (leagueList3v3[0].leagueWins+leagueList3v3[0].leagueLoss>10) {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Bronze");
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/1");
            } else {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Unranked");
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().enabled = false; 
            }
				
            break;
        case 1:
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Silver");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/2");
            break;
        case 2:
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Gold");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/3");
            break;
        case 3:
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Platinum");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/4");
            break;
        case 4:
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Diamond");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/5");
            break;
        case 5:
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Champion");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/6");
            break;
        case 6:
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Grand Champion");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Interface/7");
            break;
        }
        // leagueRatewin is shown as it is with a percent sign; it is not computed from wins and
        // losses here.
        playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (5).GetComponent<Text> ().text = LocalizationText.GetText ("Division") + " " + leagueList3v3 [0].leagueDivision;
        playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (6).GetComponent<Text> ().text = LocalizationText.GetText ("Division Rating") + " " + leagueList3v3 [0].leagueDivisionRating;
        playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (7).GetComponent<Text> ().text = leagueList3v3 [0].leagueWins + "/" + leagueList3v3 [0].leagueLoss;
        playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().text = leagueList3v3 [0].leagueRatewin + "%";
        // Win-rate colour: 55 or more is green, 40 up to 55 is orange, below 40 is red. With no
        // games played it is white whatever the rate.
        if (leagueList3v3 [0].leagueWins > 0 || leagueList3v3 [0].leagueLoss > 0) {
            if (leagueList3v3 [0].leagueRatewin >= 55) {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().color = new Color32 (102, 187, 106, 255);
            } else if (leagueList3v3 [0].leagueRatewin >= 40 && leagueList3v3 [0].leagueRatewin < 55) {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().color = new Color32 (210, 133, 19, 255);
            } else {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().color = new Color32 (244, 67, 54, 255);
            }
        } else {
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().color = new Color32 (255, 255, 255, 255);
        }
        // Names longer than 16 characters are cut to the first 16 plus "...", so a 20-character
        // name shows 16 characters and the dots. An empty name leaves the label's previous text.
        if (leagueList3v3 [0].leagueName.Length > 0) {
            if (leagueList3v3 [0].leagueName.Length > 16) {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (12).GetComponent<Text> ().text = leagueList3v3 [0].leagueName.Substring (0, 16) + "...";
            } else {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (12).GetComponent<Text> ().text = leagueList3v3 [0].leagueName;
            }
        }
    }
    #endregion
    /// <summary>
    /// Redraws the player's panels from the already loaded jsonDataPlayer, as PlayerInfo does after
    /// parsing it.
    /// </summary>
    IEnumerator ProfilePlayer() {
        // The three steps run in this order within the call to StartCoroutine, because the
        // coroutine ends with yield break and never waits a frame.
        GetChampionStats ();
        OrderChampionStats ();
        GetPlayerInfo ();
        yield break;
    }

    /// <summary>
    /// Builds the whole ranked section. It must be started with StartCoroutine, since it waits half
    /// a second before requesting team member data.
    /// </summary>
    IEnumerator ProfileElo() {
        // If AllList throws, leagueAllList is emptied so the list builders below see no entries
        // rather than whatever it held.
        try {
            AllList ();
        } catch {
            leagueAllList.Clear ();
        }
        // Each list builder has its own try, so one failure resets only its panel to "Unranked",
        // 0/0 and 0% in white, and clears that list. The 2v2 and 3v3 resets also hide the rank
        // icon and blank the team name.
        try {
            SoloList ();
        } catch {
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");        
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (3).GetComponent<Text> ().text = LocalizationText.GetText ("Unranked");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Division") + " ";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (5).GetComponent<Text> ().text = LocalizationText.GetText ("Division Rating") + "";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (6).GetComponent<Text> ().text = 0 + "/" + 0;
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (8).GetComponent<Text> ().text = 0 + "%";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (8).GetComponent<Text> ().color = new Color32 (255, 255, 255, 255);
			
            leagueListSolo.Clear ();	
        }
        try {
            Ranked2v2List ();
        } catch {
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (3).GetComponent<Image> ().enabled = false; 
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Unranked");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (5).GetComponent<Text> ().text = LocalizationText.GetText ("Division") + " ";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (6).GetComponent<Text> ().text = LocalizationText.GetText ("Division Rating") + "";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (7).GetComponent<Text> ().text = 0 + "/" + 0;
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (9).GetComponent<Text> ().text = 0 + "%";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (9).GetComponent<Text> ().color = new Color32 (255, 255, 255, 255);
            playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (12).GetComponent<Text> ().text = "";
				 
            leagueList2v2.Clear ();
        }
        try {
            Ranked3v3List ();
        } catch {
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (3).GetComponent<Image> ().enabled = false; 
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (4).GetComponent<Text> ().text = LocalizationText.GetText ("Unranked");
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (5).GetComponent<Text> ().text = LocalizationText.GetText ("Division") + " ";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (6).GetComponent<Text> ().text = LocalizationText.GetText ("Division Rating") + "";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (7).GetComponent<Text> ().text = 0 + "/" + 0;
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().text = 0 + "%";
            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (9).GetComponent<Text> ().color = new Color32 (255, 255, 255, 255);

            playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (12).GetComponent<Text> ().text = "";

            leagueList3v3.Clear ();
        }
        // Panel headings are set after the builders, so they appear whether or not a builder
        // failed.
        playerPage.transform.GetChild (1).GetChild (1).GetChild (0).GetChild (0).GetComponent<Text> ().text =LocalizationText.GetText("Solo");
        playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (0).GetComponent<Text> ().text = LocalizationText.GetText ("Best2v2Team");
        playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (0).GetComponent<Text> ().text = LocalizationText.GetText ("Best3v3Team");
        // The member requests start only after this half-second wait.
        yield return new WaitForSeconds (0.5f);
        // With more than five IDs, the IDs from index 1 onward are appended to stringidList one by
        // one; index 0 is never sent. A request is started after every append, and the string
        // restarts after every fifth ID. Assuming stringidList starts empty, eight IDs give
        // requests for indices [1], [1,2], [1,2,3], [1..4], [1..5], then [6] and [6,7].
        if (llids.Count>5) {
            int lls = 0;
            for (int i = 1; i < llids.Count; i++) {
                lls++;
                if (lls == 1) {
                    stringidList = stringidList + llids [i];
                } else {
                    stringidList = stringidList + "," + llids [i];
                }
                // The URL carries every ID gathered so far in the current batch, joined by commas
                // under filter[playerIds].
                string membersUrl = playersUrl + "?filter[playerIds]=" + stringidList;
                StartCoroutine (GetAllMembersTeam (membersUrl));
                if (lls == 5) {
                    lls = 0;
                    stringidList="";
                }
            }
        } else {
            // With five or fewer IDs, one request covers index 1 onward, sent only when a 2v2 or
            // 3v3 team was found. The IDs are appended to whatever stringidList already holds.
            if(leagueList2v2.Count>0 || leagueList3v3.Count>0){
                for (int i = 1; i < llids.Count; i++) {
                    if (i == 1) {
                        stringidList = stringidList + llids [i];
                    } else {
                        stringidList = stringidList + "," + llids [i];
                    }
                }
                string membersUrl = playersUrl + "?filter[playerIds]=" + stringidList;
                StartCoroutine (GetAllMembersTeam (membersUrl));
            }
        }
        // Without a 2v2 team, its two member buttons (children 13 and 14) lose their listeners,
        // become non-interactive and show the default avatar. The 3v3 block below does the same
        // for children 13 to 15.
        if (leagueList2v2.Count == 0) {
            for (int i = 0; i < 2; i++) {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (i+13).GetComponent<Button> ().onClick.RemoveAllListeners ();
                playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (i+13).GetComponent<Button> ().interactable = false;
                playerPage.transform.GetChild (1).GetChild (1).GetChild (1).GetChild (i+13).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");
            }
        }
        if (leagueList3v3.Count == 0) {
            for (int i = 0; i < 3; i++) {
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (i+13).GetComponent<Button> ().onClick.RemoveAllListeners ();
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (i+13).GetComponent<Button> ().interactable = false;
                playerPage.transform.GetChild (1).GetChild (1).GetChild (2).GetChild (i+13).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Avatars/120px-Quest_Avatars10");
            }
        }
        // The loading overlay is hidden here only when neither team list has an entry; otherwise
        // this method leaves it active.
        if (leagueList2v2.Count == 0 && leagueList3v3.Count == 0) {
            loading.SetActive (false);
        }

    }
}
