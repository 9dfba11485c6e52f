/*
 * Fetches a player's match list from a JSON:API web service (the Accept header names that media
 * type), then builds one history row per match and one stat row per matched participant inside the
 * player page's scroll content. LoadMatchs is a coroutine that sends the request and parses the
 * body with LitJson into the shared jsonMatchs field. It then rebuilds the matchinfo list so that
 * matchinfo[i] mirrors data[i], linking each match's rosters, participants and rounds through the
 * "included" array by id. Per match it starts GetAllMembersMatchTeam once per roster, waits two
 * seconds, and then fills the champion slots, the win/loss colors and the round score. The fields
 * jsonMatchs, matchinfo and stringidList are overwritten on every call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;
using UnityEngine.SceneManagement;
using System.Linq;
using System.Text;
using LitJson;
using UnityEngine.Video;

public partial class Connection : MonoBehaviour {
    /// <summary>
    /// Takes the full request URL in s and must be run with StartCoroutine, because it yields on
    /// the request and again for two seconds per match. A call clears the rows and the matchinfo
    /// data of any earlier load before building new ones.
    /// </summary>
    IEnumerator LoadMatchs (string s) {
        // The using block disposes the request when the coroutine leaves it, including when a
        // statement inside throws partway through the rows.
        using (UnityWebRequest www = UnityWebRequest.Get(s)) {
            // The spinner is turned off on the empty-result branch and when the fifth or the last
            // match row is finished near the end of the loop.
            loading.SetActive (true);
            //Authenticate the request
            //Send the api key as the value of the Authorization header
            www.SetRequestHeader ("Authorization", apiKey);
            //If applicable specify the Accept header to request a specific Content-Type as a response format default is json
            www.SetRequestHeader ("Accept", "application/vnd.api+json");
            //If true force the web request to send the data using chunked Transferencoding,else this will send the data with the Content-Length header.
            www.chunkedTransfer = false;
            //Send the web request
            yield return www.SendWebRequest ();
            //If network or http failure show the error message
            if (www.isNetworkError || www.isHttpError) {
                // Child 1 of erroBox holds the message text; it is written before the Erro
                // coroutine is started.
                erroBox.transform.GetChild (1).GetComponent<Text> ().text = LocalizationText.GetText("Erro");
                // A coroutine started by string is looked up by name on this component at run
                // time, so an IEnumerator method named Erro must exist on Connection.
                StartCoroutine ("Erro");
            }
            //If done processing the information read its content
            else if (www.isDone) {

                //Read the body of the request as a UTF-8 string
                string br = Encoding.UTF8.GetString (www.downloadHandler.data);
                // Logs the whole body to the Unity console on each successful response; with many
                // matches and included records this output can be long.
                Debug.Log (br);
                // An empty "data" array means the player has no matches.
                JsonData matches = JsonMapper.ToObject (br);
                // "data" holds one entry per match, and "included" holds the related roster,
                // participant and round records that the loops below look up by id.
                if (matches["data"].Count == 0) {
                    // On this branch the spinner is hidden and the error box is shown directly,
                    // rather than through the Erro coroutine.
                    loading.SetActive(false);
                    erroBox.SetActive(true);
                    // The "- Match Info" suffix is not localized and tells this message apart
                    // from the other "Player not found" messages.
                    erroBox.transform.GetChild (1).GetComponent<Text> ().text = LocalizationText.GetText("Player not found") + "- Match Info";
                }else {
                // Every read below goes through the jsonMatchs field rather than the local
                // matches, so the field holds this response until the next call replaces it.
                jsonMatchs = matches;
                // Clearing matchinfo keeps index i in step with data[i], because one MatchInfo is
                // added per match, in order, at the top of the loop.
                matchinfo.Clear();
                // stringidList is a shared field used as scratch space for the comma-separated
                // player id lists built per roster.
                stringidList = "";
                // Resets the content's local position to (0,0) so the new list is not shown at the
                // scroll offset left by the previous one.
                playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().localPosition = new Vector2 (0f, 0f);
                // Removes the rows of a previous load. Unity's Destroy takes effect at the end of
                // the frame, so the old rows are still children while the first new match row is
                // added in this same frame.
                foreach (Transform child in playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0)) { Destroy (child.gameObject); }
                // One pass per match, and each pass ends with a two-second wait. For example, ten
                // matches take about twenty seconds before the last row is built.
                for (int i = 0; i < jsonMatchs["data"].Count; i++) {
                    // The MatchInfo is added before it is filled so the code below can address it
                    // as matchinfo[i].
                    MatchInfo m = new MatchInfo ();
                    matchinfo.Add(m);
                    // Each row, including the stat rows below, is created at this component's
                    // transform and then parented to the same scroll content. Each SetParent
                    // places it as the last child, so the content holds a match row followed by
                    // its participant rows.
                    GameObject historyPrefabInstance = Instantiate(historyPrefab, transform.position, transform.rotation);
                    historyPrefabInstance.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                    // FormatTimestamp is expected to return a string with the year, month and day
                    // separated by '-'. The split below depends on that order.
                    string matchDate = FormatTimestamp(jsonMatchs["data"][i]["attributes"]["createdAt"].ToString());

                    // langInt 0 shows month/day/year and any other value shows day/month/year. For
                    // example, "2019-03-07-14-22-10" becomes "03/07/2019" or "07/03/2019". The time
                    // parts after the day are not shown.
                    if (langInt == 0) {
                        historyPrefabInstance.transform.GetChild(3).GetComponent<Text>().text = matchDate.Split('-')[1] + "/" + matchDate.Split('-')[2] + "/" + matchDate.Split('-')[0];
                    } else {
                        historyPrefabInstance.transform.GetChild(3).GetComponent<Text>().text = matchDate.Split('-')[2] + "/" + matchDate.Split('-')[1] + "/" + matchDate.Split('-')[0];
                    }

                    // maps.ReturnMapName turns the mapID into a name used both as the sprite path
                    // under Resources/Maps and as a localization key. If no sprite exists under
                    // that name, Resources.Load returns null and the image shows no sprite.
                    historyPrefabInstance.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Maps/" + maps.ReturnMapName(jsonMatchs["data"][i]["attributes"]["stats"]["mapID"].ToString()));
                    // The label is the localized "Map:" text followed directly by the localized
                    // map name, with no separator added between them.
                    historyPrefabInstance.transform.GetChild(4).GetComponent<Text>().text = LocalizationText.GetText("Map:") + LocalizationText.GetText(maps.ReturnMapName(jsonMatchs["data"][i]["attributes"]["stats"]["mapID"].ToString()));

                    // "RANKED" also appears inside "UNRANKED", so the test looks for the longer
                    // word, and any rankingType without "UNRANKED" is labeled "Ranked". For
                    // example, "UNRANKED" with serverType "QUICK2V2" gives "Casual - 2v2", while
                    // "RANKED" with any other serverType gives "Ranked - 3v3".
                    if (jsonMatchs["data"][i]["attributes"]["tags"]["rankingType"].ToString().Contains("UNRANKED")) {
                        historyPrefabInstance.transform.GetChild(2).GetComponent<Text>().text = "Casual";
                        // Only a serverType containing "QUICK2V2" yields the 2v2 suffix; every
                        // other server type is labeled 3v3.
                        if (jsonMatchs["data"][i]["attributes"]["tags"]["serverType"].ToString().Contains("QUICK2V2")) {
                            historyPrefabInstance.transform.GetChild(2).GetComponent<Text>().text += " - 2v2";
                        } else {
                            historyPrefabInstance.transform.GetChild(2).GetComponent<Text>().text += " - 3v3";
                        }
                    } else {
                        // The ranked branch repeats the same serverType test as the casual branch,
                        // so both labels share one rule for the team size.
                        historyPrefabInstance.transform.GetChild(2).GetComponent<Text>().text = "Ranked";
                        if (jsonMatchs["data"][i]["attributes"]["tags"]["serverType"].ToString().Contains("QUICK2V2")) {
                            historyPrefabInstance.transform.GetChild(2).GetComponent<Text>().text += " - 2v2";
                        } else {
                            historyPrefabInstance.transform.GetChild(2).GetComponent<Text>().text += " - 3v3";
                        }
                    }
                    // Copies this match's roster ids. Each Rosters starts with an empty
                    // participant list that is filled from "included" below.
                    for (int j = 0; j < jsonMatchs["data"][i]["relationships"]["rosters"]["data"].Count; j++) {
                        Rosters r = new Rosters ();
                        r.rosterID = jsonMatchs["data"][i]["relationships"]["rosters"]["data"][j]["id"].ToString ();
                        matchinfo[i].rosters.Add (r);
                    }

                    // Round ids are kept only as strings; the round score loop near the end looks
                    // them up again in "included".
                    for (int ro = 0; ro < jsonMatchs["data"][i]["relationships"]["rounds"]["data"].Count; ro++) {
                        matchinfo[i].roundsIDs.Add(jsonMatchs["data"][i]["relationships"]["rounds"]["data"][ro]["id"].ToString());
                    }

                    // First pass over "included": roster records whose id matches one of this
                    // match's rosters supply the participant ids, the team id and the won flag.
                    // Ids are compared with Contains, so a record also matches when the roster id
                    // occurs anywhere inside its id. This pass must run before the participant
                    // pass, which iterates the participant lists filled here.
                    for (int l = 0; l < jsonMatchs["included"].Count; l++) {
                        if (jsonMatchs["included"][l]["type"].ToString ().Contains ("roster")) {
                            for (int rosterIndex = 0; rosterIndex < matchinfo[i].rosters.Count; rosterIndex++) {
                                if (jsonMatchs["included"][l]["id"].ToString ().Contains (matchinfo[i].rosters[rosterIndex].rosterID)) {
                                    for (int k = 0; k < jsonMatchs["included"][l]["relationships"]["participants"]["data"].Count; k++) {
                                        Participants p = new Participants ();
                                        // Only the participant id is known at this point;
                                        // playersID is set by the participant pass and playerName
                                        // is read later from the same object.
                                        p.participantID = jsonMatchs["included"][l]["relationships"]["participants"]["data"][k]["id"].ToString ();
                                        matchinfo[i].rosters[rosterIndex].participantsIDs.Add (p);

                                    }
                                    // The won value is kept as text and later tested with
                                    // Contains("true") to pick the win or loss look of the row.
                                    matchinfo[i].rosters[rosterIndex].teamID = jsonMatchs["included"][l]["relationships"]["team"]["data"]["id"].ToString ();
                                    matchinfo[i].rosters[rosterIndex].won = jsonMatchs["included"][l]["attributes"]["won"].ToString ();

                                }
                            }
                        }
                    }

                    // Second pass: each participant record gives the player id of a participant
                    // collected above. The roster whose participant matches playerID is flagged
                    // playerIN, which decides the slots its champions fill and whose won flag
                    // colors the row.
                    for (int l = 0; l < jsonMatchs["included"].Count; l++) {
                        if (jsonMatchs["included"][l]["type"].ToString ().Contains ("participant")) {
                            for (int rosterIndex = 0; rosterIndex < matchinfo[i].rosters.Count; rosterIndex++) {
                                for (int participantIndex = 0; participantIndex < matchinfo[i].rosters[rosterIndex].participantsIDs.Count; participantIndex++) {
                                    if (jsonMatchs["included"][l]["id"].ToString ().Contains (matchinfo[i].rosters[rosterIndex].participantsIDs[participantIndex].participantID)) {
                                        matchinfo[i].rosters[rosterIndex].participantsIDs[participantIndex].playersID = jsonMatchs["included"][l]["relationships"]["player"]["data"]["id"].ToString ();
                                        // The same Contains test as the id matching above, so a
                                        // player id that merely contains playerID also sets
                                        // playerIN.
                                        if (jsonMatchs["included"][l]["relationships"]["player"]["data"]["id"].ToString ().Contains (playerID)) {
                                            matchinfo[i].rosters[rosterIndex].playerIN = true;
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // For each roster, builds a comma-separated id list and starts one name
                    // lookup. For example, player ids "a", "b" and "c" give stringidList "a,b,c"
                    // and the URL playersUrl + "?filter[playerIds]=a,b,c". A roster with no
                    // participants leaves playerNamesURL empty, and the empty string is still
                    // passed on.
                    for (int rd = 0; rd < matchinfo[i].rosters.Count; rd++) {
                        string playerNamesURL = "";
                        // stringidList is reset per roster so each request lists only that
                        // roster's players.
                        stringidList = "";
                        for (int rdd = 0; rdd < matchinfo[i].rosters[rd].participantsIDs.Count; rdd++) {

                            // The first id is appended without a comma so the list has no leading
                            // separator.
                            if (rdd == 0) {
                                stringidList += matchinfo[i].rosters[rd].participantsIDs[rdd].playersID;
                            } else {
                                stringidList = stringidList + "," + matchinfo[i].rosters[rd].participantsIDs[rdd].playersID;
                            }

                            // Rebuilt after every id, but only the value after the last id reaches
                            // the request.
                            playerNamesURL = playersUrl + "?filter[playerIds]=" + stringidList;
                        }
                        // Passing i lets the lookup address this match. These coroutines run
                        // alongside this one, and nothing here waits for them except the fixed
                        // delay below.
                        StartCoroutine(GetAllMembersMatchTeam(playerNamesURL,i));
                    }
                    // Per-match slot counters. teamInt chooses between teammate slots 11 and 12 of
                    // the match row in the 3v3 layout, and enemyInt walks the enemy slots 14, 15
                    // and 16.
                    int enemyInt = 0;
                    int teamInt = 0;
                    // The match row is hidden while the coroutine waits two seconds. The
                    // participant rows below read participantsIDs[...].playerName, which nothing
                    // in this method assigns; the lookups started above have only this delay to
                    // run before those rows are built.
                    historyPrefabInstance.gameObject.SetActive(false);
                    yield return new WaitForSeconds(2f);
                    historyPrefabInstance.gameObject.SetActive(true);
                    // Builds one stat row per matched participant record and fills the champion
                    // slots of the match row. For every participant of every roster, the whole
                    // "included" array is scanned for participant records whose id is contained in
                    // that participant's id.
                    for (int rd = 0; rd < matchinfo[i].rosters.Count; rd++) {
                        for (int rdd = 0; rdd < matchinfo[i].rosters[rd].participantsIDs.Count; rdd++) {
                            for (int ig = 0; ig < jsonMatchs["included"].Count; ig++) {
                                if (jsonMatchs["included"][ig]["type"].ToString ().Contains ("participant")) {
                                    // A roster with exactly two participants selects the 2v2
                                    // layout, and any other size selects the 3v3 layout. The test
                                    // is made per roster, so slots 12 and 16 are hidden or shown
                                    // again for each participant record reached.
                                    if (matchinfo[i].rosters[rd].participantsIDs.Count == 2) {
                                        historyPrefabInstance.transform.GetChild(12).gameObject.SetActive(false);
                                        historyPrefabInstance.transform.GetChild(16).gameObject.SetActive(false);
                                        // Matches the tracked player: the roster must be flagged
                                        // playerIN and the player id must contain playerID. The
                                        // row shows playerName rather than a looked-up name, and
                                        // the champion goes into slot 10 of the match row.
                                        if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].participantsIDs[rdd].playersID.Contains(playerID) && matchinfo[i].rosters[rd].playerIN) {
                                            GameObject historyPrefabInstance2 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance2.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            // Rows for the tracked player's roster get this dark
                                            // background; in the 2v2 layout the enemy rows keep
                                            // the prefab's own color.
                                            historyPrefabInstance2.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            // GetChampionNameMatch turns the "actor" value into
                                            // the key used for the portrait path under
                                            // Resources/Champions/Portraits and for
                                            // GetChampionName, which gives the displayed champion
                                            // name.
                                            historyPrefabInstance2.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance2.transform.GetChild(1).GetComponent<Text>().text = playerName;
                                            historyPrefabInstance2.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            // Stats are shown as the raw text of the JSON values,
                                            // without formatting.
                                            historyPrefabInstance2.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance2.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance2.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance2.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            // Kills and deaths are joined as "kills/deaths"; for
                                            // example, 7 kills and 3 deaths give "7/3".
                                            historyPrefabInstance2.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            // The match row's slot 10 always shows the tracked
                                            // player's champion: its portrait in child 0 and its
                                            // name in child 1.
                                            historyPrefabInstance.transform.GetChild(10).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(10).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            // The win or loss look follows only the won flag of
                                            // the tracked player's roster. A win gives a green
                                            // outline and bar, full-alpha text in child 6 and
                                            // shows child 17. Anything without "true", such as
                                            // "false", gives red, full-alpha text in child 8 and
                                            // shows child 18.
                                            if (matchinfo[i].rosters[rd].won.Contains("true")) {
                                                historyPrefabInstance.transform.GetChild(2).GetComponent<Outline>().effectColor = new Color32(95, 164, 98, 255);
                                                historyPrefabInstance.transform.GetChild(3).GetComponent<Outline>().effectColor = new Color32(95, 164, 98, 255);
                                                historyPrefabInstance.transform.GetChild(1).GetComponent<Image>().color = new Color32(102, 187, 106, 255);
                                                historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                                                historyPrefabInstance.transform.GetChild(8).GetComponent<Text>().color = new Color32(255, 255, 255, 100);
                                                historyPrefabInstance.transform.GetChild(17).gameObject.SetActive(true);
                                                historyPrefabInstance.transform.GetChild(18).gameObject.SetActive(false);
                                            } else {
                                                historyPrefabInstance.transform.GetChild(2).GetComponent<Outline>().effectColor = new Color32(164, 95, 103, 255);
                                                historyPrefabInstance.transform.GetChild(3).GetComponent<Outline>().effectColor = new Color32(164, 95, 103, 255);
                                                historyPrefabInstance.transform.GetChild(1).GetComponent<Image>().color = new Color32(244, 67, 54, 255);
                                                historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().color = new Color32(255, 255, 255, 100);
                                                historyPrefabInstance.transform.GetChild(8).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                                                historyPrefabInstance.transform.GetChild(17).gameObject.SetActive(false);
                                                historyPrefabInstance.transform.GetChild(18).gameObject.SetActive(true);
                                            }
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN) {
                                            GameObject historyPrefabInstance3 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance3.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance3.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            // Teammate and enemy rows show the playerName stored
                                            // on the participant, whatever value it holds when the
                                            // delay above has ended.
                                            historyPrefabInstance3.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance3.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance3.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance3.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance3.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance3.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance3.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance3.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(11).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(11).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == false && enemyInt == 0) {
                                            GameObject historyPrefabInstance4 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance4.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance4.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance4.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance4.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance4.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance4.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance4.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance4.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance4.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(14).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(14).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            enemyInt = 1;
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == false && enemyInt == 1) {
                                            GameObject historyPrefabInstance5 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance5.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance5.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance5.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance5.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance5.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance5.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance5.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance5.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance5.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(15).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(15).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                        }
                                    } else {
                                        // Rosters of any size other than two re-enable slots 12
                                        // and 16 for the second teammate and the third enemy.
                                        historyPrefabInstance.transform.GetChild(12).gameObject.SetActive(true);
                                        historyPrefabInstance.transform.GetChild(16).gameObject.SetActive(true);
                                        // The tracked-player case of the 3v3 layout; it writes
                                        // slot 10 and sets the win or loss look exactly as in the
                                        // 2v2 branch.
                                        if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].participantsIDs[rdd].playersID.Contains(playerID) && matchinfo[i].rosters[rd].playerIN) {
                                            GameObject historyPrefabInstance6 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance6.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance6.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            historyPrefabInstance6.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance6.transform.GetChild(1).GetComponent<Text>().text = playerName;
                                            historyPrefabInstance6.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance6.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance6.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance6.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance6.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance6.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(10).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(10).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            if (matchinfo[i].rosters[rd].won.Contains("true")) {
                                                historyPrefabInstance.transform.GetChild(2).GetComponent<Outline>().effectColor = new Color32(95, 164, 98, 255);
                                                historyPrefabInstance.transform.GetChild(3).GetComponent<Outline>().effectColor = new Color32(95, 164, 98, 255);
                                                historyPrefabInstance.transform.GetChild(1).GetComponent<Image>().color = new Color32(102, 187, 106, 255);
                                                historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                                                historyPrefabInstance.transform.GetChild(8).GetComponent<Text>().color = new Color32(255, 255, 255, 100);
                                                historyPrefabInstance.transform.GetChild(17).gameObject.SetActive(true);
                                                historyPrefabInstance.transform.GetChild(18).gameObject.SetActive(false);
                                            } else {
                                                historyPrefabInstance.transform.GetChild(2).GetComponent<Outline>().effectColor = new Color32(164, 95, 103, 255);
                                                historyPrefabInstance.transform.GetChild(3).GetComponent<Outline>().effectColor = new Color32(164, 95, 103, 255);
                                                historyPrefabInstance.transform.GetChild(1).GetComponent<Image>().color = new Color32(244, 67, 54, 255);
                                                historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().color = new Color32(255, 255, 255, 100);
                                                historyPrefabInstance.transform.GetChild(8).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                                                historyPrefabInstance.transform.GetChild(17).gameObject.SetActive(false);
                                                historyPrefabInstance.transform.GetChild(18).gameObject.SetActive(true);
                                            }
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == true && teamInt == 0) {
                                            GameObject historyPrefabInstance8 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance8.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance8.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            historyPrefabInstance8.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance8.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance8.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance8.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance8.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance8.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance8.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance8.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(11).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(11).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            teamInt = 1;
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == true && teamInt == 1) {
                                            GameObject historyPrefabInstance9 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance9.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance9.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            historyPrefabInstance9.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance9.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance9.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance9.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance9.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance9.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance9.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance9.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(12).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == false && enemyInt == 0) {
                                            GameObject historyPrefabInstance10 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance10.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            // Unlike the 2v2 layout, enemy rows here get the same
                                            // dark background as the tracked player's team.
                                            historyPrefabInstance10.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            historyPrefabInstance10.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance10.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance10.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance10.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance10.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance10.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance10.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance10.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(14).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(14).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            enemyInt = 1;
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == false && enemyInt == 1) {
                                            GameObject historyPrefabInstance11 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance11.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance11.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            historyPrefabInstance11.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance11.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance11.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance11.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance11.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance11.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance11.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance11.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(15).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(15).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            enemyInt = 2;
                                        } else if (matchinfo[i].rosters[rd].participantsIDs[rdd].participantID.Contains(jsonMatchs["included"][ig]["id"].ToString()) && matchinfo[i].rosters[rd].playerIN == false && enemyInt == 2) {
                                            GameObject historyPrefabInstance12 = Instantiate(historyChampPrefab, transform.position, transform.rotation);
                                            historyPrefabInstance12.transform.SetParent(playerPage.transform.GetChild(1).GetChild(3).GetChild(0).GetChild(0).GetChild(0));
                                            historyPrefabInstance12.GetComponent<Image>().color = new Color32(30, 44, 64, 255);
                                            historyPrefabInstance12.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance12.transform.GetChild(1).GetComponent<Text>().text = matchinfo[i].rosters[rd].participantsIDs[rdd].playerName;
                                            historyPrefabInstance12.transform.GetChild(2).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance12.transform.GetChild(4).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["disablesDone"].ToString();
                                            historyPrefabInstance12.transform.GetChild(6).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["healingDone"].ToString();
                                            historyPrefabInstance12.transform.GetChild(8).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["score"].ToString();
                                            historyPrefabInstance12.transform.GetChild(11).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["damageDone"].ToString();
                                            historyPrefabInstance12.transform.GetChild(14).GetComponent<Text>().text = jsonMatchs["included"][ig]["attributes"]["stats"]["kills"].ToString() + "/" + jsonMatchs["included"][ig]["attributes"]["stats"]["deaths"].ToString();
                                            historyPrefabInstance.transform.GetChild(16).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Portraits/" + champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                            historyPrefabInstance.transform.GetChild(16).GetChild(1).GetComponent<Text>().text = champions.GetChampionName(champions.GetChampionNameMatch(jsonMatchs["included"][ig]["attributes"]["actor"].ToString()));
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // Builds the round score by counting rounds. Each round id is matched against
                    // "round" records in "included", and the winner gets one added to the number
                    // already shown in child 6 or child 8. Both texts must therefore hold integers
                    // in the prefab, or int.Parse throws. For example, with both starting at "0",
                    // the tracked player on rosters[0] and rounds won by teams 1, 2 and 1, child 6
                    // reaches 2 and child 8 reaches 1.
                    for (int rdd = 0; rdd < matchinfo[i].roundsIDs.Count; rdd++) {
                        for (int rd = 0; rd < jsonMatchs["included"].Count; rd++) {
                            if (jsonMatchs["included"][rd]["type"].ToString().Contains("round") && matchinfo[i].roundsIDs[rdd].Contains(jsonMatchs["included"][rd]["id"].ToString())) {
                                // Team 1 is paired with rosters[0] and team 2 with rosters[1]. A
                                // round counts toward child 6 only when the winning team's roster
                                // holds the tracked player; every other round goes to child 8,
                                // including a winningTeam value containing neither digit. When the
                                // first test fails, rosters must have an entry at index 1.
                                if (jsonMatchs["included"][rd]["attributes"]["stats"]["winningTeam"].ToString().Contains("1") && matchinfo[i].rosters[0].playerIN) {
                                    // The current text is parsed and rewritten, so the count lives
                                    // only in the UI text and not in matchinfo.
                                    int win = int.Parse(historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().text);
                                    win ++;
                                    historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().text = win.ToString();
                                }else if (jsonMatchs["included"][rd]["attributes"]["stats"]["winningTeam"].ToString().Contains("2") && matchinfo[i].rosters[1].playerIN) {
                                    int win = int.Parse(historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().text);
                                    win ++;
                                    historyPrefabInstance.transform.GetChild(6).GetComponent<Text>().text = win.ToString();
                                }else {
                                    int win = int.Parse(historyPrefabInstance.transform.GetChild(8).GetComponent<Text>().text);
                                    win ++;
                                    historyPrefabInstance.transform.GetChild(8).GetComponent<Text>().text = win.ToString();
                                }
                            }
                        }
                    }
                    // Hides the spinner once the fifth row (i == 4) is done, or after the last row
                    // when there are five or fewer matches. With ten matches this happens after
                    // about ten seconds, while rows six to ten keep appearing.
                    if (i==4 || i == jsonMatchs["data"].Count - 1) {
                        loading.SetActive(false);
                    }
                }
                }
            }
        }
    }
}
