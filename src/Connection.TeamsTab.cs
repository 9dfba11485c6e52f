/*
 * Switches the player page between its tabs and builds the Teams list on that page. Each tab
 * handler recolours the three tab labels, disables the button of the tab being opened while
 * enabling the other two, fires a hudAnimator trigger and starts a coroutine. ButtonPlayerTeams
 * then calls TeamsPlayerView. TeamsPlayerView clears the scroll content under playerPage and
 * refills it from leagueList2v2List and leagueList3v3List, adding one section header per non-empty
 * list and one stats row per team. Member names, avatars and view buttons come from matching team
 * member ids against the parallel llids, llnames and llicons lists. When both league lists are
 * empty, it shows a single "Alone" header instead.
 */
using System;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;

public partial class Connection: MonoBehaviour{

    /// <summary>
    /// Opens the tab at index 1 under the tab bar (playerPage child 1, child 4). Its label gets the
    /// bright colour and the other two labels get the dim one, so the pressed tab stands out.
    /// </summary>
    public void ButtonPlayerGeneral(){
        playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetChild(0).GetComponent<Text>().color = new Color32(211,253,253,255);
        playerPage.transform.GetChild(1).GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().color = new Color32(97,169,225,255);
        playerPage.transform.GetChild(1).GetChild(4).GetChild(3).GetChild(0).GetComponent<Text>().color = new Color32(97,169,225,255);

        // The open tab's button is disabled so it cannot be pressed again while it is showing; the
        // other two stay pressable to switch away.
        playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetComponent<Button>().enabled = false;
        playerPage.transform.GetChild(1).GetChild(4).GetChild(2).GetComponent<Button>().enabled = true;
        playerPage.transform.GetChild(1).GetChild(4).GetChild(3).GetComponent<Button>().enabled = true;

        // Both tab handlers disable this same button under playerPage child 3; neither handler
        // here turns it back on.
        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Button>().enabled = false;

        // The trigger string must match a trigger parameter in hudAnimator's controller for the
        // tab animation to play.
        hudAnimator.SetTrigger("PlayerGeneral");
        StartCoroutine(General());
    }

    /// <summary>
    /// Mirrors ButtonPlayerGeneral for the tab at index 2: that label is highlighted, that button
    /// disabled, and tabs 1 and 3 are dimmed and enabled.
    /// </summary>
    public void ButtonPlayerTeams(){
        playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetChild(0).GetComponent<Text>().color = new Color32(97,169,225,255);
        playerPage.transform.GetChild(1).GetChild(4).GetChild(2).GetChild(0).GetComponent<Text>().color = new Color32(211,253,253,255);
        playerPage.transform.GetChild(1).GetChild(4).GetChild(3).GetChild(0).GetComponent<Text>().color = new Color32(97,169,225,255);

        playerPage.transform.GetChild(1).GetChild(4).GetChild(1).GetComponent<Button>().enabled = true;
        playerPage.transform.GetChild(1).GetChild(4).GetChild(2).GetComponent<Button>().enabled = false;
        playerPage.transform.GetChild(1).GetChild(4).GetChild(3).GetComponent<Button>().enabled = true;

        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Button>().enabled = false;

        hudAnimator.SetTrigger("PlayerTeams");
        StartCoroutine(Teams());
        // StartCoroutine runs Teams() up to its first yield before returning, so the list is
        // rebuilt right after that point in the same frame.
        TeamsPlayerView();
    }

    /// <summary>
    /// Rebuilds the team list inside the scroll content (playerPage child 1, child 2, child 0,
    /// child 0, child 0), always in the same order: 2v2 header and rows first, then 3v3 header and
    /// rows. Every row reads the same hard-coded child indices of the teamStats prefab, so
    /// reordering children in that prefab changes which widget each value lands on.
    /// </summary>
    public void TeamsPlayerView() {
        // Destroy is deferred to the end of the frame, so the old rows stay in the hierarchy until
        // then and the new ones are appended after them.
        foreach (Transform child in playerPage.transform.GetChild(1).GetChild(2).GetChild(0).GetChild(0).GetChild(0).transform)
            Destroy(child.gameObject);
        
        // A player counts as having teams if either list has entries; only when both are empty
        // does the "Alone" branch run.
        if(leagueList2v2List.Count>0 || leagueList3v3List.Count>0){
            // These name holders are declared once for both sections, so they are shared by every
            // team row and only change when a member id finds a match in llids.
            string llnamef = "";
            string llnamesec = "";
            string llnamet = "";
   
            if(leagueList2v2List.Count>0){ //−−−−−−−−−−−−−−−−2v2

                // The header is created at this object's position and then parented. It gets a
                // fixed 745 by 100 size before its label is set to the mode name.
                GameObject sectionTeam = Instantiate(sectionTeamPrefab, transform.position, transform.rotation);
                sectionTeam.transform.SetParent(playerPage.transform.GetChild(1).GetChild(2).GetChild(0).GetChild(0).GetChild(0));
                sectionTeam.GetComponent<RectTransform>().sizeDelta=new Vector2(745,100);
                sectionTeam.transform.GetChild(0).GetComponent<Text>().text = "2v2";
                
                // The loop counter starts at 1, so every list access uses tet-1. For a list of
                // three teams it reads indices 0, 1 and 2.
                for(int tet=1;tet<=leagueList2v2List.Count;tet++){
                    GameObject teamStats = Instantiate(teamStatsPrefab, transform.position, transform.rotation);
                    teamStats.transform.SetParent(playerPage.transform.GetChild(1).GetChild(2).GetChild(0).GetChild(0).GetChild(0));
                    // Shows the record as wins over losses; for example, 7 wins and 3 losses
                    // display as "7/3".
                    teamStats.transform.GetChild(0).GetComponent<Text>().text = leagueList2v2List[tet-1].leagueWins.ToString()+"/"+leagueList2v2List[tet-1].leagueLoss.ToString();
                    teamStats.transform.GetChild(2).GetComponent<Text>().text = leagueList2v2List[tet-1].leagueRatewin.ToString()+"%";
                    // Resources.Load returns null when no sprite exists at the path, and the null
                    // check then falls back to the default avatar. The catch assigns the same
                    // default if anything in the load throws.
                    try{
                        teamStats.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+leagueList2v2List[tet-1].leagueSriteID);
                        if(teamStats.transform.GetChild(4).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(4).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                    } catch {
                        teamStats.transform.GetChild(4).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                    teamStats.transform.GetChild(7).GetComponent<Text>().text = LocalizationText.GetText("Division")+" "+leagueList2v2List[tet-1].leagueDivision.ToString();
                    teamStats.transform.GetChild(8).GetComponent<Text>().text = LocalizationText.GetText("Division Rating")+" "+leagueList2v2List[tet-1].leagueDivisionRating.ToString();
                    // League values 0 to 6 map to a localized tier name and the sprites
                    // Interface/1 to Interface/7. Any other value matches no case, so the prefab's
                    // own text and image are left as they were.
                    switch(leagueList2v2List[tet-1].leagueLeague){
                        case 0:
                            // Tier 0 shows as Bronze only after more than 10 games. For example, 6
                            // wins and 5 losses make 11, which shows Bronze, while 6 and 4 make
                            // 10, which shows Unranked and hides the tier image.
                            if(leagueList2v2List[tet-1].leagueWins+leagueList2v2List[tet-1].leagueLoss>10){
                                teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Bronze");
                                teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/1");
                            } else {
                                teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                                teamStats.transform.GetChild(5).GetComponent<Image>().enabled = false;
                            }
                        break;
                        case 1:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Silver");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/2");
                        break;
                        case 2:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Gold");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/3");
                        break;
                        case 3:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Platinum");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/4");
                        break;
                        case 4:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Diamond");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/5");
                        break;
                        case 5:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Champion");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/6");
                        break;
                        case 6:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Grand Champion");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/7");
                        break;
                    }
                    // The win-rate colour is set only once the team has played at least one game;
                    // with no games the text keeps the prefab's colour. From 55 up it takes the
                    // first colour, from 40 to 54 the second, and below 40 the third. For example,
                    // a 54 win rate falls in the middle band and a 39 in the last.
                    if(leagueList2v2List[tet-1].leagueWins>0 || leagueList2v2List[tet-1].leagueLoss>0){
                        if(leagueList2v2List[tet-1].leagueRatewin>=55){
                            teamStats.transform.GetChild(2).GetComponent<Text>().color = new Color32(102,187,106,255);
                        } else if(leagueList2v2List[tet-1].leagueRatewin>=40 && leagueList2v2List[tet-1].leagueRatewin<55) {
                            teamStats.transform.GetChild(2).GetComponent<Text>().color = new Color32(210,133,19,255);
                        } else {
                            teamStats.transform.GetChild(2).GetComponent<Text>().color = new Color32(244,67,54,255);
                        }
                    }

                    // The loop starts at index 1, so entry 0 of llids is never compared. Contains
                    // is a substring test, so a match occurs whenever the llids entry holds the
                    // member id anywhere inside it. If several entries match, the last one checked
                    // decides the name, avatar and button target.
                    for(int i=1; i<llids.Count; i++){
                        if(llids[i].Contains(leagueList2v2List[tet-1].leagueMembersID[0])){
                            // The id is copied into a local inside the loop body so each click
                            // listener captures that value, not the loop index, which would have
                            // moved on by the time the button is clicked.
                            string tempID = llids[i];
                            llnamef=llnames[i];
                            // Listeners are cleared before adding one, so a member slot that
                            // matches more than once still calls ButtonView only once, with the
                            // last matched id.
                            teamStats.transform.GetChild(10).GetComponent<Button>().onClick.RemoveAllListeners();
                            // The slot becomes interactable only on a match; a member with no
                            // matching entry keeps the prefab's button state and sprite.
                            teamStats.transform.GetChild(10).GetComponent<Button>().interactable=true;
                            teamStats.transform.GetChild(10).GetComponent<Button>().onClick.AddListener(()=>ButtonView(tempID));
                            try{
                                teamStats.transform.GetChild(10).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+llicons[i]);
                                if(teamStats.transform.GetChild(10).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(10).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                            } catch {
                                teamStats.transform.GetChild(10).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                            }
                        }
                        // The second member goes through the same match-and-wire steps, using slot
                        // 11 and llnamesec.
                        if(llids[i].Contains(leagueList2v2List[tet-1].leagueMembersID[1])){
                            string tempID = llids[i];
                            llnamesec=llnames[i];
                            teamStats.transform.GetChild(11).GetComponent<Button>().onClick.RemoveAllListeners();
                            teamStats.transform.GetChild(11).GetComponent<Button>().interactable=true;
                            teamStats.transform.GetChild(11).GetComponent<Button>().onClick.AddListener(()=>ButtonView(tempID));
                            try{
                                teamStats.transform.GetChild(11).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+llicons[i]);
                                if(teamStats.transform.GetChild(11).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(11).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                            } catch {
                                teamStats.transform.GetChild(11).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                            }
                        }
                    }

                    // Teams without a custom name show their members as "first & second". Both the
                    // member text and a custom name are cut to their first 16 characters plus
                    // "..." when longer. For example, a 20-character name becomes 16 characters
                    // followed by "...", which is 19 in total.
                    string playerWithTheTeamName = llnamef+" & "+ llnamesec;
                        if(leagueList2v2List[tet-1].leagueName.Length==0){
                            if(playerWithTheTeamName.Length>16){
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = playerWithTheTeamName.Substring(0,16)+"...";
                            } else {
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = playerWithTheTeamName;
                            }
                        } else {
                            if(leagueList2v2List[tet-1].leagueName.Length>16){
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = leagueList2v2List[tet-1].leagueName.Substring(0,16)+"...";
                            } else {
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = leagueList2v2List[tet-1].leagueName;
                            }
                        }
                    // 2v2 rows hide child 12, which the 3v3 rows use as the third member slot.
                    teamStats.transform.GetChild(13).GetComponent<Text>().text = LocalizationText.GetText("Members");
                    teamStats.transform.GetChild(12).gameObject.SetActive(false);
                }
            }

            // The 3v3 section repeats the 2v2 layout, with a "3v3" header and rows filled by the
            // same rules.
            if(leagueList3v3List.Count>0){ //−−−−−−−−−−−−−−−−3v3
                GameObject sectionTeam = Instantiate(sectionTeamPrefab, transform.position, transform.rotation);
                sectionTeam.transform.SetParent(playerPage.transform.GetChild(1).GetChild(2).GetChild(0).GetChild(0).GetChild(0));
                sectionTeam.GetComponent<RectTransform>().sizeDelta=new Vector2(745,100);
                sectionTeam.transform.GetChild(0).GetComponent<Text>().text = "3v3";
                
                // Each 3v3 team's member id list is read at indices 0, 1 and 2, so every team here
                // needs at least three ids.
                for(int tet=1;tet<=leagueList3v3List.Count;tet++){
                    GameObject teamStats = Instantiate(teamStatsPrefab, transform.position, transform.rotation);
                    teamStats.transform.SetParent(playerPage.transform.GetChild(1).GetChild(2).GetChild(0).GetChild(0).GetChild(0));
                    teamStats.transform.GetChild(0).GetComponent<Text>().text = leagueList3v3List[tet-1].leagueWins.ToString()+"/"+leagueList3v3List[tet-1].leagueLoss.ToString();
                    teamStats.transform.GetChild(2).GetComponent<Text>().text = leagueList3v3List[tet-1].leagueRatewin.ToString()+"%";
                    try{
                        teamStats.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+leagueList3v3List[tet-1].leagueSriteID);
                        if(teamStats.transform.GetChild(4).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(4).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                    } catch {
                        teamStats.transform.GetChild(4).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                    teamStats.transform.GetChild(7).GetComponent<Text>().text = LocalizationText.GetText("Division")+" "+leagueList3v3List[tet-1].leagueDivision.ToString();
                    teamStats.transform.GetChild(8).GetComponent<Text>().text = LocalizationText.GetText("Division Rating")+" "+leagueList3v3List[tet-1].leagueDivisionRating.ToString();
                    switch(leagueList3v3List[tet-1].leagueLeague){
                        case 0:
                            if(leagueList3v3List[tet-1].leagueWins+leagueList3v3List[tet-1].leagueLoss>10){
                                teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Bronze");
                                teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/1");
                            } else {
                                teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                                teamStats.transform.GetChild(5).GetComponent<Image>().enabled = false;
                            }
                        break;
                        case 1:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Silver");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/2");
                        break;
                        case 2:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Gold");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/3");
                        break;
                        case 3:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Platinum");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/4");
                        break;
                        case 4:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Diamond");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/5");
                        break;
                        case 5:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Champion");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/6");
                        break;
                        case 6:
                            teamStats.transform.GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Grand Champion");
                            teamStats.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>("Interface/7");
                        break;
                    }
                    if(leagueList3v3List[tet-1].leagueWins>0 || leagueList3v3List[tet-1].leagueLoss>0){
                        if(leagueList3v3List[tet-1].leagueRatewin>=55){
                            teamStats.transform.GetChild(2).GetComponent<Text>().color = new Color32(102,187,106,255);
                        } else if(leagueList3v3List[tet-1].leagueRatewin>=40 && leagueList3v3List[tet-1].leagueRatewin<55) {
                            teamStats.transform.GetChild(2).GetComponent<Text>().color = new Color32(210,133,19,255);
                        } else {
                            teamStats.transform.GetChild(2).GetComponent<Text>().color = new Color32(244,67,54,255);
                        }
                    }

                    for(int i=1; i<llids.Count; i++){
                        if(llids[i].Contains(leagueList3v3List[tet-1].leagueMembersID[0])){
                            string tempID = llids[i];
                            llnamef=llnames[i];
                            teamStats.transform.GetChild(10).GetComponent<Button>().onClick.RemoveAllListeners();
                            teamStats.transform.GetChild(10).GetComponent<Button>().interactable=true;
                            teamStats.transform.GetChild(10).GetComponent<Button>().onClick.AddListener(()=>ButtonView(tempID));
                            try{
                                teamStats.transform.GetChild(10).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+llicons[i]);
                                if(teamStats.transform.GetChild(10).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(10).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                            } catch {
                                teamStats.transform.GetChild(10).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                            }
                        }
                        if(llids[i].Contains(leagueList3v3List[tet-1].leagueMembersID[1])){
                            string tempID = llids[i];
                            llnamesec=llnames[i];
                            teamStats.transform.GetChild(11).GetComponent<Button>().onClick.RemoveAllListeners();
                            teamStats.transform.GetChild(11).GetComponent<Button>().interactable=true;
                            teamStats.transform.GetChild(11).GetComponent<Button>().onClick.AddListener(()=>ButtonView(tempID));
                            try{
                                teamStats.transform.GetChild(11).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+llicons[i]);
                                if(teamStats.transform.GetChild(11).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(11).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                            } catch {
                                teamStats.transform.GetChild(11).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                            }
                        }
                        // The third member uses slot 12. It is wired the same way as the first two
                        // and stores its name in llnamet.
                        if(llids[i].Contains(leagueList3v3List[tet-1].leagueMembersID[2])){
                            string tempID = llids[i];
                            llnamet=llnames[i];
                            teamStats.transform.GetChild(12).GetComponent<Button>().onClick.RemoveAllListeners();
                            teamStats.transform.GetChild(12).GetComponent<Button>().interactable=true;
                            teamStats.transform.GetChild(12).GetComponent<Button>().onClick.AddListener(()=>ButtonView(tempID));
                            try{
                                teamStats.transform.GetChild(12).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/"+llicons[i]);
                                if(teamStats.transform.GetChild(12).GetComponent<Image>().sprite==null){teamStats.transform.GetChild(12).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");}
                            } catch {
                                teamStats.transform.GetChild(12).GetComponent<Image>().sprite=Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                            }
                        }
                    }

                    // Member names are joined as "first, second & third" before the same
                    // 16-character cut is applied.
                    string playerWithTheTeamName = llnamef+", "+ llnamesec+" & "+llnamet;
                        if(leagueList3v3List[tet-1].leagueName.Length==0){
                            if(playerWithTheTeamName.Length>16){
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = playerWithTheTeamName.Substring(0,16)+"...";
                            } else {
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = playerWithTheTeamName;
                            }
                        } else {
                            if(leagueList3v3List[tet-1].leagueName.Length>16){
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = leagueList3v3List[tet-1].leagueName.Substring(0,16)+"...";
                            } else {
                                teamStats.transform.GetChild(9).GetComponent<Text>().text = leagueList3v3List[tet-1].leagueName;
                            }
                        }
                    // Unlike the 2v2 rows, child 12 is left active here because it holds the third
                    // member.
                    teamStats.transform.GetChild(13).GetComponent<Text>().text = LocalizationText.GetText("Members");
                }
            }

        } else {//−−−−−−−−−−−−−−−−No team
            // With no teams in either mode, the content gets a single header labelled with the
            // localized "Alone" text and no rows.
            GameObject sectionTeam = Instantiate(sectionTeamPrefab, transform.position, transform.rotation);
            sectionTeam.transform.SetParent(playerPage.transform.GetChild(1).GetChild(2).GetChild(0).GetChild(0).GetChild(0));
            // The local position is reset after parenting, so the header sits at the content's
            // origin rather than at this object's world position.
            sectionTeam.GetComponent<RectTransform>().localPosition = new Vector3(0,0,0);
            sectionTeam.transform.GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Alone");
            sectionTeam.GetComponent<RectTransform>().sizeDelta=new Vector2(745,100);
        }
    }
}
