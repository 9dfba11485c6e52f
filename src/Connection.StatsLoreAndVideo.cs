/*
 * Fills the player profile and champion pages from the parsed player response held in
 * jsonDataPlayer. Stats are read by numeric string keys under data[0].attributes.stats, and a
 * missing or non-numeric value falls back to zero through swallowed exceptions. Mode rows and
 * champion rows show a "a/b" count and an integer win percentage colored by the same 55 and 40
 * bands. A main champion is picked from the per-champion list, and an alphabetical list of rows is
 * built from it. The champion detail panel switches between lore and skills by rewiring one
 * button, and skill clips play through videoController; every UI element is reached by fixed child
 * indices, so the hierarchy order must match.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Rendering;
using UnityEngine.Events;

public partial class Connection : MonoBehaviour
{
    /// <summary>
    /// Fills five rows of the mode block at playerPage child path 1/1/3 (rows 1, 2, 4, 5 and 6), so
    /// jsonDataPlayer must already hold a parsed player response. Each row repeats one pattern:
    /// read two counts, write them as "a/b" into child 1, then write the integer percentage of the
    /// first count into child 2 and color it by band.
    /// </summary>
    void GetPlayerInfo()
    {
        int playerStatsTotalWin2v2 = 0;

        // Each read has its own try so a missing key, a null node or a non-numeric value zeroes
        // only that one count instead of aborting the rest of the page.
        try
        {
            playerStatsTotalWin2v2 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["14"].ToString());
        }
        catch { }

        int playerStatsTotalLose2v2 = 0;

        try
        {
            playerStatsTotalLose2v2 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["15"].ToString());
        }
        catch { }

        // This sum is the divisor for the percentage, so it is checked for zero below.
        int playerStatsTotal2v2 = playerStatsTotalWin2v2 + playerStatsTotalLose2v2;

        playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(1).GetComponent<Text>().text = playerStatsTotalWin2v2 + "/" + playerStatsTotalLose2v2;
        // Integer division truncates the percentage: 11 and 9 give 1100/20 = 55, the top band; 9
        // and 11 give 45, the middle band; 7 and 13 give 35, the bottom band.
        if (playerStatsTotal2v2 != 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetComponent<Text>().text = (playerStatsTotalWin2v2 * 100 / playerStatsTotal2v2) + "%";
            if ((playerStatsTotalWin2v2 * 100 / playerStatsTotal2v2) >= 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
            }
            else if ((playerStatsTotalWin2v2 * 100 / playerStatsTotal2v2) >= 40 && (playerStatsTotalWin2v2 * 100 / playerStatsTotal2v2) < 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
            }
            else
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
            }
        }
        else
        {
            // With no games the division is skipped, avoiding DivideByZeroException, and the row
            // shows 0% in the bottom-band color.
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetComponent<Text>().text = "0%";
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
        }

        // Same pattern for row child 2, reading keys 16 and 17.
        int playerStatsSoloWin2v2 = 0;

        try
        {
            playerStatsSoloWin2v2 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["16"].ToString());
        }
        catch { }

        int playerStatsSoloLose2v2 = 0;

        try
        {
            playerStatsSoloLose2v2 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["17"].ToString());
        }
        catch { }

        int playerStatsSolo2v2 = playerStatsSoloWin2v2 + playerStatsSoloLose2v2;

        playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(1).GetComponent<Text>().text = playerStatsSoloWin2v2 + "/" + playerStatsSoloLose2v2;
        if (playerStatsSolo2v2 != 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>().text = (playerStatsSoloWin2v2 * 100 / playerStatsSolo2v2) + "%";
            if ((playerStatsSoloWin2v2 * 100 / playerStatsSolo2v2) >= 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
            }
            else if ((playerStatsSoloWin2v2 * 100 / playerStatsSolo2v2) >= 40 && (playerStatsSoloWin2v2 * 100 / playerStatsSolo2v2) < 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
            }
            else
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
            }
        }
        else
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>().text = "0%";
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
        }

        // Same pattern for row child 4, reading keys 10 and 11.
        int playerStatsTotalWin3v3 = 0;

        try
        {
            playerStatsTotalWin3v3 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["10"].ToString());
        }
        catch { }

        int playerStatsTotalLose3v3 = 0;

        try
        {
            playerStatsTotalLose3v3 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["11"].ToString());
        }
        catch { }

        int playerStatsTotal3v3 = playerStatsTotalWin3v3 + playerStatsTotalLose3v3;

        playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(1).GetComponent<Text>().text = playerStatsTotalWin3v3 + "/" + playerStatsTotalLose3v3;
        if (playerStatsTotal3v3 != 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(2).GetComponent<Text>().text = (playerStatsTotalWin3v3 * 100 / playerStatsTotal3v3) + "%";
            if ((playerStatsTotalWin3v3 * 100 / playerStatsTotal3v3) >= 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(2).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
            }
            else if ((playerStatsTotalWin3v3 * 100 / playerStatsTotal3v3) >= 40 && (playerStatsTotalWin3v3 * 100 / playerStatsTotal3v3) < 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(2).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
            }
            else
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
            }
        }
        else
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(2).GetComponent<Text>().text = "0%";
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(4).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
        }

        // Same pattern for row child 5, reading keys 12 and 13.
        int playerStatsSoloWin3v3 = 0;

        try
        {
            playerStatsSoloWin3v3 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["12"].ToString());
        }
        catch { }

        int playerStatsSoloLose3v3 = 0;

        try
        {
            playerStatsSoloLose3v3 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["13"].ToString());
        }
        catch { }

        int playerStatsSolo3v3 = playerStatsSoloWin3v3 + playerStatsSoloLose3v3;

        playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(1).GetComponent<Text>().text = playerStatsSoloWin3v3 + "/" + playerStatsSoloLose3v3;
        if (playerStatsSolo3v3 != 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(2).GetComponent<Text>().text = (playerStatsSoloWin3v3 * 100 / playerStatsSolo3v3) + "%";
            if ((playerStatsSoloWin3v3 * 100 / playerStatsSolo3v3) >= 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(2).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
            }
            else if ((playerStatsSoloWin3v3 * 100 / playerStatsSolo3v3) >= 40 && (playerStatsSoloWin3v3 * 100 / playerStatsSolo3v3) < 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(2).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
            }
            else
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
            }
        }
        else
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(2).GetComponent<Text>().text = "0%";
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(5).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
        }

        // Same pattern for row child 6, reading keys 18 and 19.
        int playerStatsWin5v5 = 0;

        try
        {
            playerStatsWin5v5 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["18"].ToString());
        }
        catch { }

        int playerStatsLose5v5 = 0;

        try
        {
            playerStatsLose5v5 = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["19"].ToString());
        }
        catch { }

        int playerStats5v5 = playerStatsWin5v5 + playerStatsLose5v5;

        playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(1).GetComponent<Text>().text = playerStatsWin5v5 + "/" + playerStatsLose5v5;
        if (playerStats5v5 != 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(2).GetComponent<Text>().text = (playerStatsWin5v5 * 100 / playerStats5v5) + "%";
            if ((playerStatsWin5v5 * 100 / playerStats5v5) >= 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(2).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
            }
            else if ((playerStatsWin5v5 * 100 / playerStats5v5) >= 40 && (playerStatsWin5v5 * 100 / playerStats5v5) < 55)
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(2).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
            }
            else
            {
                playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
            }
        }
        else
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(2).GetComponent<Text>().text = "0%";
            playerPage.transform.GetChild(1).GetChild(1).GetChild(3).GetChild(6).GetChild(2).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
        }
    }
    
    public void ChampionProfileListButton()
    {
        // GetChampionStats is started by its name string through StartCoroutine.
        StartCoroutine("GetChampionStats");
    }
    /// <summary>
    /// Rebuilds every champion profile from jsonDataPlayer, refills championProfileListOrder, picks
    /// the main champion into championProfileMain and shows it in playerPage child 0.
    /// </summary>
    void GetChampionStats()
    {
        // Zeroing before parsing means a champion whose keys are missing shows zeros rather than
        // numbers left over from the previously viewed player. This loop runs to
        // championsID.Length while indexing championProfileList, so the list needs at least that
        // many entries.
        for (int i = 0; i < champions.championsID.Length; i++)
        {
            championProfileList[i].championWin = 0;
            championProfileList[i].championLoss = 0;
            championProfileList[i].championRateWin = 0;
            championProfileList[i].championLevel = 0;
        }

        // Cleared so repeated calls do not pile up duplicate entries for the list built by
        // OrderChampionStats.
        championProfileListOrder.Clear();

        for (int i = 0; i < championProfileList.Count; i++)
        {
            // The i-th profile is bound to the i-th ID, so this loop needs championsID to be at
            // least as long as championProfileList.
            championProfileList[i].championID = champions.championsID[i];
            championProfileList[i].championName = champions.GetChampionName(champions.championsID[i]);

            try
            {
                try
                {
                    // Keys are built by string concatenation of a prefix and the ID: for ID 7,
                    // wins come from "1207", losses from "1307" and the level below from "4007".
                    championProfileList[i].championWin = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["120" + championProfileList[i].championID].ToString());
                }
                catch { }

                try
                {
                    championProfileList[i].championLoss = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["130" + championProfileList[i].championID].ToString());
                }
                catch { }

                try
                {
                    // The rate re-parses both values and truncates: 3 and 1 give 300/4 = 75. Zero
                    // losses with any wins gives 100, and zero of both gives 0. If a re-parse
                    // throws, the rate keeps the 0 set by the reset loop.
                    if (championProfileList[i].championLoss != 0)
                    {
                        championProfileList[i].championRateWin = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["120" + championProfileList[i].championID].ToString()) * 100 / (int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["120" + championProfileList[i].championID].ToString()) + int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["130" + championProfileList[i].championID].ToString()));
                    }
                    else if (championProfileList[i].championWin != 0)
                    {
                        championProfileList[i].championRateWin = 100;
                    }
                    else
                    {
                        championProfileList[i].championRateWin = 0;
                    }
                }
                catch { }

                // Only this parse can reach the outer catch, since the reads above catch their own
                // failures; being last in the try, its failure skips nothing and the level stays 0
                // from the reset.
                championProfileList[i].championLevel = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["400" + championProfileList[i].championID].ToString());
            }
            catch { }

            // Added whether or not parsing succeeded, so the ordered list gets one entry per
            // profile.
            championProfileListOrder.Add(championProfileList[i]);
        }

        // Seeds the comparison with the first profile before the scan.
        championProfileMain.Add(championProfileList[0]);

        // The main champion is the one with the most games; on an equal total a higher rate
        // replaces it, and an equal total and rate keep the earlier entry. Example: A with 10
        // games at 50% loses to B with 10 games at 60%, and then C with 12 games at 30% takes
        // over.
        for (int i = 0; i < championProfileList.Count; i++)
        {
            if ((championProfileList[i].championWin + championProfileList[i].championLoss) == (championProfileMain[0].championWin + championProfileMain[0].championLoss))
            {
                if (championProfileList[i].championRateWin > championProfileMain[0].championRateWin)
                {
                    championProfileMain.Clear();
                    championProfileMain.Add(championProfileList[i]);
                }
            }
            else if ((championProfileList[i].championWin + championProfileList[i].championLoss) > (championProfileMain[0].championWin + championProfileMain[0].championLoss))
            {
                championProfileMain.Clear();
                championProfileMain.Add(championProfileList[i]);
            }
        }

        // The portrait comes from Resources at Champions/Portraits/<ID>; Resources.Load returns
        // null when no such sprite exists, leaving the image without one.
        playerPage.transform.GetChild(0).GetChild(12).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + championProfileMain[0].championID);
        playerPage.transform.GetChild(0).GetChild(13).GetComponent<Text>().text = champions.GetChampionName(championProfileMain[0].championID);
        playerPage.transform.GetChild(0).GetChild(15).GetComponent<Text>().text = championProfileMain[0].championWin + "/" + championProfileMain[0].championLoss;
        playerPage.transform.GetChild(0).GetChild(17).GetComponent<Text>().text = championProfileMain[0].championRateWin + "%";
        
        // Same three bands as the mode rows, applied to the main champion's rate text.
        if (championProfileMain[0].championRateWin >= 55)
        {
            playerPage.transform.GetChild(0).GetChild(17).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
        }
        else if (championProfileMain[0].championRateWin >= 40 && championProfileMain[0].championRateWin < 55)
        {
            playerPage.transform.GetChild(0).GetChild(17).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
        }
        else
        {
            playerPage.transform.GetChild(0).GetChild(17).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
        }
    }

    /// <summary>
    /// Rebuilds the scrollable champion list from championProfileListOrder, so GetChampionStats has
    /// to fill that list first; it hides the loading object at the end.
    /// </summary>
    void OrderChampionStats()
    {
        // Destroy is deferred to the end of the frame, so the old rows remain children during this
        // call and the new rows are appended after them.
        foreach (Transform transform in playerPage.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(0).transform)
        {
            Destroy(transform.gameObject);
        }
        
        // Sorts by name with string.Compare, which compares culture-sensitively and orders a null
        // name before any string.
        championProfileListOrder.Sort(delegate (Champions.ChampionProfile x, Champions.ChampionProfile y)
        {
            return string.Compare(x.championName, y.championName);
        });

        // Row tinting trace: oddEven starts at 1, so the first row keeps the prefab color and
        // oddEven becomes 2; the second row is tinted, reset to 0, then incremented to 1. Every
        // second row gets the tint.
        int oddEven = 1;

        for (int i = 0; i < championProfileListOrder.Count; i++)
        {
            GameObject championProfile = Instantiate(championProfilePrefab, this.transform.position, this.transform.rotation);
            championProfile.transform.SetParent(playerPage.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(0));
            if (oddEven == 2)
            {
                championProfile.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                oddEven = 0;
            }
            championProfile.name = champions.GetChampionName(championProfileListOrder[i].championID);
            championProfile.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + championProfileListOrder[i].championID);

            // A failure here leaves the prefab's default name text and does not stop the loop.
            try
            {
                championProfile.transform.GetChild(1).GetComponent<Text>().text = champions.GetChampionName(championProfileListOrder[i].championID);
            }
            catch 
            { }

            championProfile.transform.GetChild(2).GetComponent<Text>().text = LocalizationText.GetText("Level") + " " + championProfileListOrder[i].championLevel;
            championProfile.transform.GetChild(3).GetComponent<Text>().text = championProfileListOrder[i].championWin + "/" + championProfileListOrder[i].championLoss;

            // Rows with no games get white rate text whatever their stored rate, which is 0 in
            // that case.
            if (championProfileListOrder[i].championWin > 0 || championProfileListOrder[i].championLoss > 0)
            {
                if (championProfileListOrder[i].championRateWin >= 55)
                {
                    championProfile.transform.GetChild(5).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
                }
                else if (championProfileListOrder[i].championRateWin >= 40 && championProfileListOrder[i].championRateWin < 55)
                {
                    championProfile.transform.GetChild(5).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
                }
                else
                {
                    championProfile.transform.GetChild(5).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
                }
            }
            else
            {
                championProfile.transform.GetChild(5).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            }

            championProfile.transform.GetChild(5).GetComponent<Text>().text = championProfileListOrder[i].championRateWin + "%";
            oddEven++;
        }
        // Hidden only once every row has been built.
        loading.SetActive(false);
    }

    /// <summary>
    /// Looks up the i-th member of the first 2v2 league entry; ResetPlayerList runs before
    /// PlayerInfo starts, and the ID is appended unescaped to the filter[playerIds] query.
    /// </summary>
    public void ButtonView2v2(int i)
    {
        ResetPlayerList();
        string url = playersUrl + "?filter[playerIds]=" + leagueList2v2[0].leagueMembersID[i];
        StartCoroutine(PlayerInfo(url));
    }
    /// <summary>
    /// Same flow as ButtonView2v2, using the first 3v3 league entry.
    /// </summary>
    public void ButtonView3v3(int i)
    {
        ResetPlayerList();
        string url = playersUrl + "?filter[playerIds]=" + leagueList3v3[0].leagueMembersID[i];
        StartCoroutine(PlayerInfo(url));
    }

    /// <summary>
    /// Unlike the league buttons, this first calls ButtonPlayerGeneral, then requests the given ID
    /// the same way.
    /// </summary>
    public void ButtonView(string id)
    {
        ButtonPlayerGeneral();
        ResetPlayerList();
        string url = playersUrl + "?filter[playerIds]=" + id;
        StartCoroutine(PlayerInfo(url));
    }

    /// <summary>
    /// Switches the champion detail panel to its lore view and wires the toggle button to
    /// UpdateSkill; championSelected must be set beforehand.
    /// </summary>
    void UpdateLore()
    {
        // Hides all 20 children of the skill area and panel children 8 through 14 before reshowing
        // only what the lore view needs.
        for (int i = 0; i < 20; i++)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }
        for(int i = 0;i < 7; i++)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(8+i).gameObject.SetActive(false);
        }

        // Child 9 of the skill area doubles as the text box that shows the localized lore.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).gameObject.SetActive(true);
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championName);
        // Height comes from character count times 1.1: a 500-character lore text gets 550 units.
        // The width delta of 0 leaves the width to the anchors.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 1.1f);
        // Resetting the position puts new text back at its start instead of where the previous
        // scroll left it.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).localPosition = new Vector3(0, 0, 0);
        // Clearing before adding keeps exactly one handler on the toggle button; without it each
        // switch would stack another listener and one click would run both views.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.AddListener(() => UpdateSkill());
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("See Skills");

        // Labels over nine characters get size 16 so longer translations fit, and shorter ones get
        // 20.
        if (championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text.Length > 9)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().fontSize = 16;
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().fontSize = 20;
        }

        // Children 0 to 8 take the icons of the first nine skills, so championSkills needs at
        // least nine entries; child 9, the lore box, sits right after them.
        for (int i = 0; i < 9; i++)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).GetComponent<Image>().sprite = championSelected.championSkills[i].skillIcon;

        }
    }
    /// <summary>
    /// Reverse of UpdateLore: shows the skill area and buff entries, hides the lore box, points the
    /// toggle back to UpdateLore and selects skill 0.
    /// </summary>
    void UpdateSkill()
    {
        for (int i = 0; i < 20; i++)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).gameObject.SetActive(true);
        }
        // Child 8 is always shown, then one child per buff starting at 9: two buffs show children
        // 9 and 10.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(8).gameObject.SetActive(true);
        for (int i = 0; i < championSelected.championBuffs.Count; i++)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9+i).gameObject.SetActive(true);
        }

        // The lore box was switched on by the loop above along with the rest, so it is hidden
        // again here.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).gameObject.SetActive(false);

        // The text key is the first skill's name followed by " Desc", looked up through
        // LocalizationText.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championSkills[0].skillName + " Desc");
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 1.25f);
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).GetChild(0).GetChild(0).localPosition = new Vector3(0, 0, 0);
        // Same one-listener rule as in UpdateLore, now pointing back to the lore view.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.AddListener(() => UpdateLore());
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Read Lore");

        if (championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text.Length > 9)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().fontSize = 16;
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().fontSize = 20;
        }

        // Called only after the panel, text and button are set up.
        SelectSkill(0);
    }

    public void PlayVideoSkill(int i)
    {
        // Child 15 is the video overlay; it is shown before the skill's clip is queued and played.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(15).gameObject.SetActive(true);
        videoController.AddVideo(championSelected.championSkills[i].skillVideo);
        videoController.PlayVideo();
    }

    public void CloseVideo()
    {
        // Playback stops before the overlay is hidden.
        videoController.StopVideo();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(15).gameObject.SetActive(false);
    }

    public void UnpauseVideo()
    {
        // Resuming uses the same PlayVideo call that starts a newly queued clip.
        videoController.PlayVideo();
    }

    public void PauseVideo()
    {
        videoController.PauseVideo();
    }
}
