/*
 * Loads a player's record and team records from a JSON:API-style web service and writes the
 * results into a fixed UI hierarchy found by child index. PlayerInfo stores the player response in
 * jsonDataPlayer, fills the player page and runs the champion and player helpers. It then builds a
 * team query and starts PlayerTeamInfo, which stores jsonDataTeams and starts ProfileElo, or
 * resets the ranked panels to unranked defaults if the request fails. GetAllMembersTeam fills the
 * parallel llnames and llicons lists, then GetMembersTeam2v2 labels the 2v2 panel and may hand off
 * to GetMembersTeam3v3. GetAllMembersMatchTeam writes player names into the rosters of one
 * matchinfo entry.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;
using System.Linq;

public partial class Connection : MonoBehaviour
{
    /// <summary>
    /// Hides the error box, then hands control to ButtonReturnPlayerToMainPage, so dismissing an
    /// error also leaves the player page.
    /// </summary>
    public void DesactiveErroBox()
    {
        erroBox.SetActive(false);
        ButtonReturnPlayerToMainPage();
    }

    /// <summary>
    /// Toggles the marker under child 19 and keeps the counter text in child 20 in step with it.
    /// Hiding the marker resets the counter to "0". Showing it adds one to the current value, so
    /// "2" becomes "3". int.Parse throws if the counter text is not an integer.
    /// </summary>
    public void ButtonMatch()
    {
        if (playerPage.transform.GetChild(0).GetChild(19).GetChild(0).gameObject.activeSelf)
        {
            playerPage.transform.GetChild(0).GetChild(19).GetChild(0).gameObject.SetActive(false);
            playerPage.transform.GetChild(0).GetChild(20).GetComponent<Text>().text = "0";
        }
        else
        {
            playerPage.transform.GetChild(0).GetChild(19).GetChild(0).gameObject.SetActive(true);
            playerPage.transform.GetChild(0).GetChild(20).GetComponent<Text>().text = (int.Parse(playerPage.transform.GetChild(0).GetChild(20).GetComponent<Text>().text) + 1).ToString();
        }
    }

    /// <summary>
    /// Coroutine that fetches the player at URL s and fills the page. The loading overlay is shown
    /// here, but this method hides it only in the not-found case. On a match, the later steps
    /// started below are left to finish the flow.
    /// </summary>
    IEnumerator PlayerInfo(string s)
    {
        using (UnityWebRequest www = UnityWebRequest.Get(s))
        {
            loading.SetActive(true);
            // The API key goes in the Authorization header. Accept asks for the JSON:API media
            // type. chunkedTransfer = false makes the request go out without chunked encoding.
            www.SetRequestHeader("Authorization", apiKey);
            www.SetRequestHeader("Accept", "application/vnd.api+json");
            www.chunkedTransfer = false;

            yield return www.SendWebRequest();

            // isNetworkError covers connection failures and isHttpError covers responses with an
            // error status. Only the message text is set here. The Erro coroutine is started by
            // its name as a string, so renaming it breaks this call without a compile error.
            if (www.isNetworkError || www.isHttpError)
            {
                erroBox.transform.GetChild(1).GetComponent<Text>().text = LocalizationText.GetText("Erro");
                StartCoroutine("Erro");
            }
            else if (www.isDone)
            {
                // The raw response bytes are decoded as UTF-8 before LitJson parses them.
                string texto = System.Text.Encoding.UTF8.GetString(www.downloadHandler.data);
                Debug.Log(texto);
                // A response whose data array is empty is treated as "player not found"; the page
                // stays hidden and only the error box shows.
                JsonData players = JsonMapper.ToObject(texto);
                if (players["data"].Count == 0)
                {
                    loading.SetActive(false);
                    erroBox.SetActive(true);
                    erroBox.transform.GetChild(1).GetComponent<Text>().text = LocalizationText.GetText("Player not found") + "`Player Info";
                }
                else
                {
                    // Only the first element of data is used from here on. Keeping the whole
                    // response in jsonDataPlayer lets the helper calls further down work on the
                    // same parsed object.
                    jsonDataPlayer = players;
                    
                    playerPage.SetActive(true);
                    mainPage.SetActive(false);

                    // Dropdown option 0 writes the player's name back into playerNameInput. Any
                    // other option writes the player's ID instead.
                    if(mainPage.transform.GetChild(2).GetChild(2).GetComponent<Dropdown>().value == 0)
                    {
                        playerNameInput.text = jsonDataPlayer["data"][0]["attributes"]["name"].ToString();
                    }
                    else
                    {
                        playerNameInput.text = jsonDataPlayer["data"][0]["id"].ToString();
                    }
                    playerName = jsonDataPlayer["data"][0]["attributes"]["name"].ToString();
                    playerID = jsonDataPlayer["data"][0]["id"].ToString();


                    // Font size depends on name length. More than 15 characters gives 22, 13 to 15
                    // gives 26, and 12 or fewer gives 30. A 14-character name, for example, gets
                    // size 26.
                    if (playerName.Length > 15)
                    {
                        playerPage.transform.GetChild(0).GetChild(5).GetComponent<Text>().fontSize = 22;
                    }
                    else if (playerName.Length > 12)
                    {
                        playerPage.transform.GetChild(0).GetChild(5).GetComponent<Text>().fontSize = 26;
                    }
                    else
                    {
                        playerPage.transform.GetChild(0).GetChild(5).GetComponent<Text>().fontSize = 30;
                    }
                    playerPage.transform.GetChild(0).GetChild(5).GetComponent<Text>().text = jsonDataPlayer["data"][0]["attributes"]["name"].ToString();

                    playerPage.transform.GetChild(0).GetChild(21).GetComponent<Text>().text = "ID: ";
                    playerPage.transform.GetChild(0).GetChild(22).GetComponent<InputField>().text = playerID;

                    // Resources.Load returns null when no asset under Avatars matches the picture
                    // value, so the null check falls back to the default avatar. The catch gives
                    // the same fallback when reading the picture field throws.
                    try
                    {
                        playerPage.transform.GetChild(0).GetChild(4).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + jsonDataPlayer["data"][0]["attributes"]["stats"]["picture"]);

                        if (playerPage.transform.GetChild(0).GetChild(4).GetComponent<Image>().sprite == null)
                        {
                            playerPage.transform.GetChild(0).GetChild(4).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                        }
                    }
                    catch
                    {
                        playerPage.transform.GetChild(0).GetChild(4).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }

                    // The numeric title is parsed, mapped to a title key by titles.ReturnTitle,
                    // and only then localized. The length checks below therefore measure the
                    // translated text.
                    playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().text = LocalizationText.GetText(titles.ReturnTitle(int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["title"].ToString())));
                    
                    // Longer titles get a smaller font. Titles over 30 characters are also moved
                    // down to y 476.
                    if(playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().text.Length > 30)
                    {
                        playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().fontSize = 20;
                        playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().rectTransform.localPosition = new Vector3(-70, 476);
                    }
                    else if (playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().text.Length > 23)
                    {
                        playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().fontSize = 20;
                        playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().rectTransform.localPosition = new Vector3(-70, 491);
                    }
                    else
                    {
                        // A 20-character title lands here. It gets font 24 at y 491, which is the
                        // same position as the 24 to 30 character band.
                        playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().fontSize = 24;
                        playerPage.transform.GetChild(0).GetChild(6).GetComponent<Text>().rectTransform.localPosition = new Vector3(-70, 491);
                    }

                    // Wins are read from stats key "2" and losses from key "3". If a key is
                    // missing or is not an integer, the empty catch leaves the count at 0, and the
                    // rest of the page still fills in.
                    int win = 0;
                    try
                    {
                        win = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["2"].ToString());
                    }
                    catch
                    {

                    }

                    int loss = 0;
                    try
                    {
                        loss = int.Parse(jsonDataPlayer["data"][0]["attributes"]["stats"]["3"].ToString());
                    }
                    catch
                    {

                    }

                    // The level comes from stats key "26". If reading it fails, the label shows
                    // level 0 instead of stopping the page.
                    try
                    {
                        playerPage.transform.GetChild(0).GetChild(7).GetComponent<Text>().text = LocalizationText.GetText("Lv") + ". " + jsonDataPlayer["data"][0]["attributes"]["stats"]["26"].ToString();
                    }
                    catch
                    {
                        playerPage.transform.GetChild(0).GetChild(7).GetComponent<Text>().text = LocalizationText.GetText("Lv") + ". 0";
                    }

                    // Shown as wins/losses, for example 11 wins and 9 losses gives "11/9".
                    playerPage.transform.GetChild(0).GetChild(8).GetComponent<Text>().text = win.ToString() + "/" + loss.ToString();

                    // The win-rate label is colored by bands of CalculeRateWin's result: 55 or
                    // more gets (102,187,106), 40 up to 55 gets (210,133,19), and anything lower
                    // gets (244,67,54). CalculeRateWin is called again for each comparison with
                    // the same inputs.
                    if (CalculeRateWin(win, loss) >= 55)
                    {
                        playerPage.transform.GetChild(0).GetChild(10).GetComponent<Text>().color = new Color32(102, 187, 106, 255);
                    }
                    else if (CalculeRateWin(win, loss) >= 40 && CalculeRateWin(win, loss) < 55)
                    {
                        playerPage.transform.GetChild(0).GetChild(10).GetComponent<Text>().color = new Color32(210, 133, 19, 255);
                    }
                    else
                    {
                        playerPage.transform.GetChild(0).GetChild(10).GetComponent<Text>().color = new Color32(244, 67, 54, 255);
                    }

                    // With no games played, white overrides whichever band color was chosen above,
                    // so a 0/0 record is never colored by the rate returned for zero games.
                    if((loss + win) == 0)
                    {
                        playerPage.transform.GetChild(0).GetChild(10).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                    }

                    playerPage.transform.GetChild(0).GetChild(10).GetComponent<Text>().text = CalculeRateWin(win, loss) + "%";

                    // Resets the dropdown on the second page section to its first option. In
                    // Unity, setting value fires onValueChanged listeners when the value actually
                    // changes.
                    playerPage.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Dropdown>().value = 0;

                    // These three calls run synchronously after jsonDataPlayer is set and before
                    // the team request is started.
                    GetChampionStats();
                    OrderChampionStats();
                    GetPlayerInfo();

                    // Filters teams by the player's ID and by the season in totalSeasons. For ID
                    // "abc" this gives teamsUrl + "?filter[playerIds]=abc&filter[season]=" +
                    // totalSeasons.
                    string apiEnd = "?filter[playerIds]=" + jsonDataPlayer["data"][0]["id"].ToString();

                    string url = teamsUrl + apiEnd + "&filter[season]=" + totalSeasons;
                    StartCoroutine(PlayerTeamInfo(url));
                }
            }
        }
    }

    /// <summary>
    /// Coroutine that fetches the teams at URL s. It either hands the parsed response to ProfileElo
    /// or resets every ranked panel to unranked defaults.
    /// </summary>
    IEnumerator PlayerTeamInfo(string s)
    {
        using (UnityWebRequest www = UnityWebRequest.Get(s))
        {
            loading.SetActive(true);
            www.SetRequestHeader("Authorization", apiKey);
            www.SetRequestHeader("Accept", "application/vnd.api+json");
            www.chunkedTransfer = false;

            yield return www.SendWebRequest();

            // On failure the message text is set but the error box is not activated, and the
            // loading overlay is hidden. The three panels under child 1/1 are reset. The first
            // panel has no member buttons. The second is reset together with leagueList2v2 and has
            // two member buttons, 13 and 14. The third is reset together with leagueList3v3 and
            // has three member buttons, 13 to 15. Each member button is disabled and given the
            // default avatar.
            if (www.isNetworkError || www.isHttpError)
            {
                erroBox.transform.GetChild(1).GetComponent<Text>().text = LocalizationText.GetText("Unranked Erro");
                loading.SetActive(false);

                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(3).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Division") + " ";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(5).GetComponent<Text>().text = LocalizationText.GetText("Division Rating") + "";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(6).GetComponent<Text>().text = "0/0";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().text = "0%";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(8).GetComponent<Text>().color = new Color32(255, 255, 255, 255);

                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(3).GetComponent<Image>().enabled = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(5).GetComponent<Text>().text = LocalizationText.GetText("Division") + " ";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Division Rating") + "";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(7).GetComponent<Text>().text = "0/0";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().text = "0%";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(12).GetComponent<Text>().text = "";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Button>().interactable = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Button>().interactable = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");

                // Both lists are cleared along with the panel, so later code that reads them finds
                // no 2v2 leagues.
                leagueList2v2.Clear();
                leagueList2v2List.Clear();

                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(3).GetComponent<Image>().enabled = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Unranked");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(5).GetComponent<Text>().text = LocalizationText.GetText("Division") + " ";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(6).GetComponent<Text>().text = LocalizationText.GetText("Division Rating") + "";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(7).GetComponent<Text>().text = "0/0";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(9).GetComponent<Text>().text = "0%";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(9).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(12).GetComponent<Text>().text = "";
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Button>().interactable = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Button>().interactable = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Button>().interactable = false;
                playerPage.transform.GetChild(1).GetChild(1).GetChild(2).GetChild(15).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");

                leagueList3v3.Clear();
                leagueList3v3List.Clear();
            }
            else if (www.isDone)
            {
                string texto = System.Text.Encoding.UTF8.GetString(www.downloadHandler.data);
                Debug.Log(texto);
                if (texto.Contains(":[],"))
                {
                    jsonDataTeams = JsonMapper.ToObject(texto);

                    // jsonDataTeams is assigned before ProfileElo is started by name, so that
                    // field already holds this response when the coroutine begins.
                    StartCoroutine("ProfileElo");
                }
                else
                {
                    jsonDataTeams = JsonMapper.ToObject(texto);

                    StartCoroutine("ProfileElo");
                }

            }
        }
    }
    /// <summary>
    /// Wires the two 2v2 member buttons, then looks up both members' names and avatars.
    /// RemoveAllListeners runs before AddListener so that repeated calls do not stack handlers.
    /// Only leagueList2v2[0] is read, and it must have at least two member IDs.
    /// </summary>
    public void GetMembersTeam2v2()
    {
        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Button>().onClick.RemoveAllListeners();
        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Button>().interactable = true;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Button>().onClick.AddListener(() => { ButtonView2v2(0); });

        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Button>().onClick.RemoveAllListeners();
        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Button>().interactable = true;
        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Button>().onClick.AddListener(() => { ButtonView2v2(1); });

        string a = "", b = "";
        // llids, llnames and llicons are parallel lists indexed together. The search starts at
        // index 1, so entry 0 is never matched. If a member ID matches no entry, its name stays ""
        // and its button keeps the sprite it already had.
        for (int i = 1; i < llids.Count; i++)
        {
            if (llids[i].Contains(leagueList2v2[0].leagueMembersID[0]))
            {
                a = llnames[i];
                try
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + llicons[i]);

                    // A missing avatar asset loads as null, so the default sprite is used instead
                    // of an empty image.
                    if (playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Image>().sprite == null)
                    {
                        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                }
                catch
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                }
            }
            if (llids[i].Contains(leagueList2v2[0].leagueMembersID[1]))
            {
                b = llnames[i];
                try
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/" + llicons[i]);

                    if (playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Image>().sprite == null)
                    {
                        playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                    }
                }
                catch
                {
                    playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(14).GetComponent<Image>().sprite = Resources.Load<Sprite>("Avatars/120px-Quest_Avatars10");
                }
            }
        }
        // The member names are shown only when the team has no name. For members X and Y the label
        // reads "X & Y", and an unmatched member shows as an empty side, as in "X & ".
        if (leagueList2v2[0].leagueName.Length == 0)
        {
            playerPage.transform.GetChild(1).GetChild(1).GetChild(1).GetChild(12).GetComponent<Text>().text = a + " & " + b;
        }

        // With no 3v3 leagues the flow ends here and the overlay is hidden. Otherwise
        // GetMembersTeam3v3 continues the chain.
        if (leagueList3v3.Count == 0)
        {
            loading.SetActive(false);
        }
        else
        {
            GetMembersTeam3v3();
        }

    }
    /// <summary>
    /// Coroutine that fetches member records at URL s and copies each member's name and picture
    /// into llnames and llicons. It does not show the loading overlay itself. On success it hides
    /// the overlay at the end.
    /// </summary>
    IEnumerator GetAllMembersTeam(string s)
    {
        using (UnityWebRequest www = UnityWebRequest.Get(s))
        {
            www.SetRequestHeader("Authorization", apiKey);
            www.SetRequestHeader("Accept", "application/vnd.api+json");
            www.chunkedTransfer = false;

            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                erroBox.transform.GetChild(1).GetComponent<Text>().text = LocalizationText.GetText("Erro");
                StartCoroutine("Erro");
            }
            else if (www.isDone)
            {
                string texto = System.Text.Encoding.UTF8.GetString(www.downloadHandler.data);

                jsonAllMembersTeam = JsonMapper.ToObject(texto);
                // Each llids entry from index 1 is compared against every member in the response.
                // When several members match the same entry, the last one wins.
                for (int i = 1; i < llids.Count; i++)
                {
                    for(int j = 0; j < jsonAllMembersTeam["data"].Count;j++)
                    {
                        if (llids[i].Contains(jsonAllMembersTeam["data"][j]["id"].ToString()))
                        {
                            llnames[i] = jsonAllMembersTeam["data"][j]["attributes"]["name"].ToString();
                            llicons[i] = jsonAllMembersTeam["data"][j]["attributes"]["stats"]["picture"].ToString();
                        }
                    }
                }
                // GetMembersTeam2v2 can in turn call GetMembersTeam3v3. The overlay is hidden
                // below after that chain returns, and it is hidden whether or not any 2v2 league
                // exists.
                if(leagueList2v2.Count > 0)
                {
                    GetMembersTeam2v2();
                }

                loading.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Coroutine that fetches member records at URL s and names the participants of matchinfo[y]. y
    /// must be a valid index into matchinfo. This method never touches the loading overlay.
    /// </summary>
    IEnumerator GetAllMembersMatchTeam(string s, int y)
    {
        using (UnityWebRequest www = UnityWebRequest.Get(s))
        {
            www.SetRequestHeader("Authorization", apiKey);
            www.SetRequestHeader("Accept", "application/vnd.api+json");
            www.chunkedTransfer = false;

            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                erroBox.transform.GetChild(1).GetComponent<Text>().text = LocalizationText.GetText("Erro");
                StartCoroutine("Erro");
            }
            else if (www.isDone)
            {
                string texto = System.Text.Encoding.UTF8.GetString(www.downloadHandler.data);
                Debug.Log("GetAllMembers: " + texto);

                jsonAllMembersMatchTeam = JsonMapper.ToObject(texto);

                // For every roster and every participant in it, each member in the response is
                // checked against that participant's playersID. A participant with no match keeps
                // its previous playerName. If more than one member matches, the last one in the
                // response wins.
                for (int z = 0; z < matchinfo[y].rosters.Count; z++)
                {
                    for(int k = 0; k < matchinfo[y].rosters[z].participantsIDs.Count; k++)
                    {
                        for (int i = 0; i < jsonAllMembersMatchTeam["data"].Count; i++)
                        {
                            if (matchinfo[y].rosters[z].participantsIDs[k].playersID.Contains(jsonAllMembersMatchTeam["data"][i]["id"].ToString()))
                            {
                                matchinfo[y].rosters[z].participantsIDs[k].playerName = jsonAllMembersMatchTeam["data"][i]["attributes"]["name"].ToString();
                            }
                        }
                    }
                }
            }
        }
    }
}
