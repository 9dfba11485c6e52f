using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;
using System.Collections;
using UnityEngine.Networking;

public partial class Connection : MonoBehaviour {

    /// <summary>
    /// Wires the three member buttons (children 13, 14 and 15 of the team panel) to ButtonView3v3
    /// with indexes 0, 1 and 2. It then fills their avatars and, when the team has no name, the
    /// team label. It reads leagueList3v3[0] and its first three member ids, so both must exist
    /// before the call.
    /// </summary>
    public void GetMembersTeam3v3()
    {
        // RemoveAllListeners runs first so that calling this method again does not stack a second
        // handler on the same button. It only removes listeners added from code, not ones set in
        // the inspector.
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Button>().onClick.RemoveAllListeners();
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Button>().interactable = true;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Button>().onClick.AddListener(delegate {
            // The index is a literal in each delegate, not a captured loop variable, so each
            // button always opens its own member.
            ButtonView3v3(0);
        });

        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Button>().onClick.RemoveAllListeners();
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Button>().interactable = true;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Button>().onClick.AddListener(delegate {
            ButtonView3v3(1);
        });

        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Button>().onClick.RemoveAllListeners();
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Button>().interactable = true;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Button>().onClick.AddListener(delegate {
            ButtonView3v3(2);
        });

        // A name stays empty when its member id is not found in llids, so the label can read like
        // "A, B & " with a blank third name.
        string na = "", nb = "", nc = "";
        // The loop starts at 1, so an id stored at llids[0] is never matched. llids, llnames and
        // llicons are read with the same index and must stay the same length.
        for (int i =1; i < llids.Count; i++)
        {
            // This is a substring test on the stored id. The loop does not stop at the first hit,
            // so a later matching entry overwrites the name and avatar set by an earlier one.
            if(llids[i].Contains(leagueList3v3[0].leagueMembersID[0]))
            {
                na = llnames[i];
                // The catch covers llicons being shorter than llids as well as load errors, and
                // both fall back to the default avatar.
                try 
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + llicons[i]);
                    // Resources.Load returns null for a path with no sprite, so a missing icon
                    // file also falls back to the default avatar.
                    if(playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Image>().sprite == null)
                    {
                        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                } catch { playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
            }
            if(llids[i].Contains(leagueList3v3[0].leagueMembersID[1]))
            {
                nb = llnames[i];
                try 
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + llicons[i]);
                    if(playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Image>().sprite == null)
                    {
                      playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                } catch { playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
            }
            if(llids[i].Contains(leagueList3v3[0].leagueMembersID[2]))
            {
                nc = llnames[i];
                try 
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + llicons[i]);
                    if(playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Image>().sprite == null)
                    {
                        playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                } catch { playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
            }
        }

        // The label is built from member names only for unnamed teams. A named team keeps whatever
        // text the label already holds.
        if(leagueList3v3[0].leagueName.Length == 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(12).GetComponent<Text>().text = na + ", " + nb + " & " + nc;
        }
        // Hides the overlay shown by the caller. This method does not show it.
        loading.SetActive(false);
    }

    /// <summary>
    /// Returns a whole-number percentage. The division is done in integers before the result
    /// becomes a float, so 2 wins and 1 loss give 200 / 3 = 66, not 66.67.
    /// </summary>
    float CalculeRateWin(int win, int lose)
    {
        // Zero games would divide by zero, so they count as 0%.
        if(win == 0 && lose == 0)
        {
            return 0;
        } 
        else 
        {
            return win * 100 / (win + lose);
        }
    }

    public void ProfilePlayerButton() 
    {
        // Both coroutines are started by name, so the methods must stay named exactly
        // "ProfilePlayer" and "ProfileElo". They run side by side and neither waits for the other.
        StartCoroutine("ProfilePlayer");
        StartCoroutine("ProfileElo");
    }

    IEnumerator Erro() 
    {
        // The half-second delay keeps the loading overlay up briefly before the error box replaces
        // it. Callers set the error text before starting this.
        yield return new WaitForSeconds(0.5f);
        loading.SetActive(false);
        erroBox.SetActive(true);
    }

    /// <summary>
    /// Reloads the team stats for the season picked in the dropdown. It reads the player id from
    /// jsonDataPlayer, so a player response must already be loaded.
    /// </summary>
    public void SwitchSeason() {
        loading.SetActive(true);
        string identifier = "?filter[playerIds]=" + jsonDataPlayer["data"][0]["id"];
        // Dropdown index 0 is the newest season. For example, with totalSeasons 10, index 0 asks
        // for season 10 and index 3 asks for season 7.
        string seasonUrl = teamsUrl + identifier + "&filter[season]=" + (totalSeasons - playerPage.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Dropdown>().value); 
        StartCoroutine(PlayerTeamInfo(seasonUrl));
        if (playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetComponent<Button>().enabled) { ButtonPlayerGeneral(); }
    }

    /// <summary>
    /// Rebuilds leagueAllList from jsonDataTeams, one entry per team with one to three members.
    /// Entries with any other member count are dropped.
    /// </summary>
    public void AllList() 
    {
        leagueAllList.Clear();
        for(int i =0; i< jsonDataTeams["data"].Count; i++)
        {
            LeagueList newllview = new LeagueList();
            newllview.leagueID = jsonDataTeams["data"][i]["id"].ToString();
            newllview.leagueName = jsonDataTeams["data"][i]["attributes"]["name"].ToString();
            // This avatar value is later used as a sprite path under Resources/Avatars by
            // Ranked2v2List.
            newllview.leagueSriteID = jsonDataTeams["data"][i]["attributes"]["stats"]["avatar"].ToString();
            
            // League, division and division rating are parsed without a fallback. A missing or
            // non-numeric value throws and leaves leagueAllList holding only the teams read so
            // far.
            newllview.leagueLeague = int.Parse(jsonDataTeams["data"][i]["attributes"]["stats"]["league"].ToString());
            newllview.leagueDivision = int.Parse(jsonDataTeams["data"][i]["attributes"]["stats"]["division"].ToString());
            newllview.leagueDivisionRating = int.Parse(jsonDataTeams["data"][i]["attributes"]["stats"]["divisionRating"].ToString());
            
            try
            {
                // Wins and losses fall back to 0 when missing or not a number.
                newllview.leagueWins = int.Parse(jsonDataTeams["data"][i]["attributes"]["stats"]["wins"].ToString());
            } catch { newllview.leagueWins = 0;}
            try
            {
                newllview.leagueLoss = int.Parse(jsonDataTeams["data"][i]["attributes"]["stats"]["losses"].ToString());
            } catch { newllview.leagueLoss = 0; }
            try
            {
                // Integer percentage, for example 7 wins and 3 losses give 70. With no games the
                // division by zero throws and the catch sets 0.
                newllview.leagueRatewin = newllview.leagueWins * 100 / (newllview.leagueWins + newllview.leagueLoss);
            } catch { newllview.leagueRatewin = 0; }

            if(jsonDataTeams["data"][i]["attributes"]["stats"]["members"].Count == 3)
            {
                newllview.leagueMembersID = new List<string>();
                newllview.leagueMembersID.Add(jsonDataTeams["data"][i]["attributes"]["stats"]["members"][0].ToString());
                newllview.leagueMembersID.Add(jsonDataTeams["data"][i]["attributes"]["stats"]["members"][1].ToString());
                newllview.leagueMembersID.Add(jsonDataTeams["data"][i]["attributes"]["stats"]["members"][2].ToString());
                // The type strings are matched elsewhere: SoloList looks for "A - Solo" and
                // Ranked2v2List compares with "B - 2v2" exactly, so they must keep this spelling.
                newllview.leagueType = "C - 3v3";
                leagueAllList.Add(newllview);
            } else if(jsonDataTeams["data"][i]["attributes"]["stats"]["members"].Count == 2){
                newllview.leagueMembersID = new List<string>();
                newllview.leagueMembersID.Add(jsonDataTeams["data"][i]["attributes"]["stats"]["members"][0].ToString());
                newllview.leagueMembersID.Add(jsonDataTeams["data"][i]["attributes"]["stats"]["members"][1].ToString());
                newllview.leagueType = "B - 2v2";
                leagueAllList.Add(newllview);
            } else if(jsonDataTeams["data"][i]["attributes"]["stats"]["members"].Count == 1){
                // Solo entries get no member id list from here.
                newllview.leagueType = "A - Solo";
                leagueAllList.Add(newllview);
            }
        }
    }

    /// <summary>
    /// Shows the solo ranking from the first solo entry in leagueAllList. There must be at least
    /// one, or leagueListSolo[0] throws.
    /// </summary>
    public void SoloList()
    {
        leagueListSolo.Clear();
        for (int i =0; i<leagueAllList.Count; i++)
        {
            if(leagueAllList[i].leagueType.Contains("A - Solo"))
            {
                leagueListSolo.Add(leagueAllList[i]);
            }
        }
        // The icon is re-enabled on every call because the Unranked branch disables it.
        playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().enabled = true;
            // Leagues 0 to 6 map to sprites "Interface/1" to "Interface/7". Any other value leaves
            // the previous text and sprite in place.
            switch(leagueListSolo[0].leagueLeague)
            {
                case 0:
                // League 0 counts as Bronze only after more than 10 games. With 10 or fewer it
                // shows Unranked with no icon. For example, 6 wins and 5 losses (11 games) is
                // Bronze.
                if(leagueListSolo[0].leagueWins + leagueListSolo[0].leagueLoss > 10)
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Bronze");
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/1");
                } else {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().enabled = false;
                }
                break;
                case 1:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Silver");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/2");
                break;
                case 2:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Gold");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/3");
                break;
                case 3:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Platinum");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/4");
                break;
                case 4:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Diamond");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/5");
                break;
                case 5:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Champion");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/6");
                break;
                case 6:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Grand Champion");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/7");
                break;
            }
        playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Division") + " " + leagueListSolo[0].leagueDivision;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(5).GetComponent<Text>().text = LocalizationText.GetText("Division Rating") + " " + leagueListSolo[0].leagueDivisionRating;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(6).GetComponent<Text>().text = leagueListSolo[0].leagueWins + "/" + leagueListSolo[0].leagueLoss;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().text = leagueListSolo[0].leagueRatewin + "%";
        // Win-rate colour is green at 55% and above, orange from 40% to 54%, red below 40%, and
        // white when no games were played.
        if(leagueListSolo[0].leagueWins > 0 || leagueListSolo[0].leagueLoss > 0)
        {
            if(leagueListSolo[0].leagueRatewin >= 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
            } else if(leagueListSolo[0].leagueRatewin>= 40 && leagueListSolo[0].leagueRatewin < 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().color = new Color32(210, 133, 19, 255);             
            } else{
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().color = new Color32(244, 67, 54, 255);            
            }
        } else {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Picks the best ranked 2v2 team from leagueAllList and shows it in the 2v2 panel. It also
    /// appends each qualifying member id to llids with empty name and icon placeholders.
    /// </summary>
    public void Ranked2v2List()
    {
        leagueList2v2.Clear();
        leagueList2v2List.Clear();
       for (int i =0; i<leagueAllList.Count; i++)
        {
            //fill list
            if (leagueAllList[i].leagueType == "B - 2v2" & leagueAllList[i].leagueDivision != 0 & leagueAllList[i].leagueDivisionRating != 0 & leagueAllList[i].leagueLeague != 0)
            {
                // Only teams with a nonzero league, division and division rating qualify, so a
                // league 0 team never reaches the panel.
                leagueList2v2List.Add(leagueAllList[i]);
                // The body sits inside a loop over llids, so ids are added only when llids already
                // holds at least one entry. Each id is checked with Contains first, so it is added
                // once even though the loop repeats. Adding a name and an icon alongside each id
                // keeps the three lists index-aligned.
                for (int j=0; j<llids.Count; j++)
                {
                    if(!llids.Contains(leagueAllList[i].leagueMembersID[0])){
                        llnames.Add("");
                        llicons.Add("");
                        llids.Add(leagueAllList[i].leagueMembersID[0]);
                    }
                    if(!llids.Contains(leagueAllList[i].leagueMembersID[1])){
                        llnames.Add("");
                        llicons.Add("");
                        llids.Add(leagueAllList[i].leagueMembersID[1]);
                    }
                }
                // A higher league wins. Within the same league a lower division number wins, and
                // on an equal division the higher division rating wins. A full tie keeps the
                // earlier team. For example, league 2 division 1 beats league 2 division 3.
                if(leagueList2v2.Count == 0){
                    leagueList2v2.Clear();
                    leagueList2v2.Add(leagueAllList[i]);
                } else {
                    if(leagueAllList[i].leagueLeague == leagueList2v2[0].leagueLeague) {
                        if(leagueAllList[i].leagueDivision < leagueList2v2[0].leagueDivision){
                            leagueList2v2.Clear();
                            leagueList2v2.Add(leagueAllList[i]);
                        } else if (leagueAllList[i].leagueDivision == leagueList2v2[0].leagueDivision && leagueAllList[i].leagueDivisionRating > leagueList2v2[0].leagueDivisionRating){
                            leagueList2v2.Clear();
                            leagueList2v2.Add(leagueAllList[i]);
                        }
                    } else if (leagueAllList[i].leagueLeague > leagueList2v2[0].leagueLeague){
                        leagueList2v2.Clear();
                        leagueList2v2.Add(leagueAllList[i]);
                    }
                }
            }
        }
            // When no team qualified, leagueList2v2[0] throws here and the catch sets the default
            // avatar.
            try
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + leagueList2v2[0].leagueSriteID);
                if(playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(2).GetComponent<Image>().sprite == null)
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                }
            } catch {playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
            playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().enabled = true;
            // For dropdown indexes 5, 6 and 7 the shown league is one lower. The change is made on
            // the entry object itself, which leagueAllList also holds, so running this twice
            // without rebuilding leagueAllList lowers it twice.
            if( playerPage.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Dropdown>().value == 7 || playerPage.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Dropdown>().value == 6 || playerPage.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Dropdown>().value == 5)
            {
                leagueList2v2[0].leagueLeague = leagueList2v2[0].leagueLeague - 1;
            }
            switch(leagueList2v2[0].leagueLeague)
            {
                case 0:
                // Same rule as SoloList: more than 10 games for Bronze, otherwise Unranked.
                if(leagueList2v2[0].leagueWins + leagueList2v2[0].leagueLoss > 10)
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Bronze");
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/1");
                } else {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().enabled = false;
                }
                break;
                case 1:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Silver");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/2");
                break;
                case 2:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Gold");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/3");
                break;
                case 3:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Platinum");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/4");
                break;
                case 4:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Diamond");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/5");
                break;
                case 5:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Champion");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/6");
                break;
                case 6:
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Grand Champion");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/7");
                break;
            } 
            playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(5).GetComponent<Text>().text = LocalizationText.GetText("Division") + " " + leagueList2v2[0].leagueDivision.ToString();
            playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Division Rating") + " " + leagueList2v2[0].leagueDivisionRating.ToString();
            playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(7).GetComponent<Text>().text = leagueList2v2[0].leagueWins + "/" + leagueList2v2[0].leagueLoss;
            playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().text = leagueList2v2[0].leagueRatewin + "%";
            // Same colour thresholds as SoloList.
            if(leagueList2v2[0].leagueWins != 0 || leagueList2v2[0].leagueLoss != 0)
            {
                if(leagueList2v2[0].leagueRatewin >= 55)
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
                } else if(leagueList2v2[0].leagueRatewin>= 40 && leagueList2v2[0].leagueRatewin < 55)
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color32(210, 133, 19, 255);             
                } else{
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color32(244, 67, 54, 255);            
                }
            } 
            else 
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            }

            // Names over 16 characters are cut to the first 16 plus "...". An empty name leaves
            // the label unchanged.
            if(leagueList2v2[0].leagueName.Length > 0)
            {
                if(leagueList2v2[0].leagueName.Length > 16)
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(12).GetComponent<Text>().text = leagueList2v2[0].leagueName.Substring(0, 16) + "...";
                } else {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(12).GetComponent<Text>().text = leagueList2v2[0].leagueName;
                }
            }
    }
}
