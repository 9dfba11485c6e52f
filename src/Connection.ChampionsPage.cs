/*
 * Drives the champions screen of the HUD: it builds the list of champion entries, fills the detail
 * panel for a champion, lays out that champion's battlerite cards and handles a few navigation
 * buttons. Each of the four Organize methods rebuilds the list from the champions database. It
 * clears the shared melee, ranged, support, championInfoList and championInfoGameobjectList
 * collections, collects the matching champions, sorts them by name, recolors the filter labels and
 * creates one entry per champion that calls UpdateChampInfo with its name when clicked.
 * UpdateChampInfoStart fills the detail panel from the first list entry and then calls
 * ChampionBattlerites, which reads the championSelected value it just set. UI elements are reached
 * by fixed child indices, so the scene hierarchy order must match them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using LitJson;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

public partial class Connection : MonoBehaviour
{
    /// <summary>
    /// Fills the detail panel from championInfoList[0], so an Organize method must have filled the
    /// list first; on an empty list the index 0 reads throw.
    /// </summary>
    void UpdateChampInfoStart()
    {
        // All highlight markers are cleared first, so that only the entry at index 0 is marked
        // below.
        for (int i = 0; i < championInfoList.Count; i++)
        {
            championInfoGameobjectList[i].transform.GetChild(0).gameObject.SetActive(false);
        }

        // championSelected must be set before ChampionBattlerites runs at the end of this method,
        // because that method builds its cards from this value.
        championSelected = championInfoList[0];
        //Change info on Title
        championsPage.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = championInfoList[0].championImage;
        championsPage.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().text = championInfoList[0].championName;
        championsPage.transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<Text>().text = LocalizationText.GetText(championInfoList[0].championTitle);

        //Skills Info
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).gameObject.SetActive(false);
        // After the loop above cleared every marker, this turns on only the marker of the first
        // entry, matching the champion now shown in the panel.
        championInfoGameobjectList[0].transform.GetChild(0).gameObject.SetActive(true);
        SelectSkill(0);

        // Listeners are removed before one is added because this method can run many times on the
        // same persistent buttons; without the removal, each run would stack another UpdateLore
        // call onto one click.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { UpdateLore(); });

        //Skill Buttons
        for (int i = 0; i < 9; i++)
        {
            // The loop variable is copied into a local so that each lambda captures its own value.
            // Capturing i directly would make every button call SelectSkill(9), the value i holds
            // after the loop ends.
            int index = i;
            // The nine skill buttons are children 0 to 8 of this container; child 9 is the one
            // hidden earlier in this method.
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).GetComponent<Button>().onClick.RemoveAllListeners();
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).GetComponent<Button>().onClick.AddListener(() => { SelectSkill(index); });
        }

        //Change info on box
        if (championInfoList[0].championClass.ToString().Contains("Ranged"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Image>().sprite = rangedSprite;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Ranged");
        }
        else if (championInfoList[0].championClass.ToString().Contains("Melee"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Image>().sprite = meleeSprite;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Melee");
        }
        else if (championInfoList[0].championClass.ToString().Contains("Support"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Image>().sprite = supportSprite;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Support");
        }

        // A price of zero or below is shown as the localized "Free" text instead of a number; the
        // gem price below follows the same rule.
        if (championInfoList[0].goldPrice>0)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>().text = championInfoList[0].goldPrice.ToString();
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Free");
        }

        if (championInfoList[0].gemPrice>0)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(6).GetChild(0).GetComponent<Text>().text = championInfoList[0].gemPrice.ToString();
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(6).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Free");
        }

        championsPage.transform.GetChild(1).GetChild(0).GetChild(7).GetComponent<Text>().text = "HP: " + championInfoList[0].health.ToString();

        //Buffs Info
        for (int i = 0; i < 6; i++)
        {
            // Buff slots are children 9 to 14 of the panel. All six are hidden first, so slots
            // left over from a champion with more buffs do not stay visible.
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9+i).gameObject.SetActive(false);
        }
        // Buff i uses slot child 9+i, so a champion with 2 buffs shows children 9 and 10 and
        // leaves 11 to 14 hidden.
        for (int i = 0; i < championInfoList[0].championBuffs.Count; i++)
        {
            // Copied into a local so each buff button's lambda keeps its own index rather than the
            // final loop value.
            int index = i;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9+i).gameObject.SetActive(true);
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9+i).GetComponent<Image>().sprite = championInfoList[0].championBuffs[i].buffIcon;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9+i).GetComponent<Button>().onClick.RemoveAllListeners();
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9+i).GetComponent<Button>().onClick.AddListener(() => { SelectBuff(index); });
        }
        // The Organize methods compare each new entry's name against this value to decide which
        // list entry gets its highlight marker.
        lastChampName = championInfoList[0].championName;

        ChampionBattlerites();
    }

    /// <summary>
    /// Lists every champion whose class contains Ranged, Melee or Support. Champions matching none
    /// of the three are left out.
    /// </summary>
    public void OrganizeChampionInfoListAll()
    {
        // Unity's Destroy takes effect at the end of the frame, so removing children while looping
        // over the transform does not disturb the loop.
        foreach (Transform c in championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(c.gameObject);
        }

        // Only this all-champions variant resets the content position to the origin and uses a
        // height of 1600; the filtered variants set a height of 800 and keep the current position.
        championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
        championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(624, 1600);

        // These collections are shared with the other Organize methods and are cleared each time,
        // so entries from a previous filter never carry over.
        melee.Clear();
        ranged.Clear();
        support.Clear();
        championInfoList.Clear();
        championInfoGameobjectList.Clear();

        for (int i = 0; i < champions.championsID.Length; i++)
        {
            // The database lookup is repeated for each test. Each ID lands in at most one bucket,
            // and Ranged is checked first.
            if (champions.GetChampionDatabase(champions.championsID[i]).championClass.ToString().Contains("Ranged"))
            {
                ranged.Add(champions.GetChampionDatabase(champions.championsID[i]));
            }
            else if (champions.GetChampionDatabase(champions.championsID[i]).championClass.ToString().Contains("Melee"))
            {
                melee.Add(champions.GetChampionDatabase(champions.championsID[i]));
            }
            else if (champions.GetChampionDatabase(champions.championsID[i]).championClass.ToString().Contains("Support"))
            {
                support.Add(champions.GetChampionDatabase(champions.championsID[i]));
            }
        }

        // The three buckets are appended in ranged, melee, support order, but the name sort below
        // decides the final order, so the class grouping does not survive.
        for (int i = 0; i < ranged.Count; i++)
        {
            championInfoList.Add(ranged[i]);
        }
        for (int i = 0; i < melee.Count; i++)
        {
            championInfoList.Add(melee[i]);
        }
        for (int i = 0; i < support.Count; i++)
        {
            championInfoList.Add(support[i]);
        }

        // string.Compare uses the current culture, so entries end up in alphabetical order of
        // championName, and championInfoList[0] is the alphabetically first champion.
        championInfoList.Sort((a, b) => string.Compare(a.championName, b.championName));

        //Filters
        championsPage.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        // The "All" label (child 1) gets the 211,253,253 color, and the three class filter labels
        // get 97,169,225. Each filtered variant gives the first color to its own label instead.
        championsPage.transform.GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(4).GetComponent<Text>().color = new Color32(97, 169, 225, 255);

        for (int i = 0; i < championInfoList.Count; i++)
        {
            GameObject o = Instantiate(championInfoPrefab, transform.position, transform.rotation);
            // Copied into a local so each entry's click handler looks up its own list slot. The
            // lookup happens at click time, so it reads whatever championInfoList holds then.
            int index = i;
            o.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { UpdateChampInfo(championInfoList[index].championName); });
            // The new entry is parented under the scroll content after creation, so the content's
            // layout decides where it appears.
            o.transform.SetParent(championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0));
            
            o.transform.GetChild(1).GetComponent<Image>().sprite = championInfoList[i].championPortrait;
            o.transform.GetChild(2).GetComponent<Text>().text = championInfoList[i].championName; 
            // Only this variant renames the instantiated object to the champion's name; the
            // filtered variants leave the default clone name.
            o.name = championInfoList[i].championName;

            // An empty lastChampName, before any champion has been shown, skips the marker check
            // so no entry is highlighted.
            if (lastChampName.Length>0)
            {
                if (lastChampName == championInfoList[i].championName)
                {
                    o.transform.GetChild(0).gameObject.SetActive(true);
                }
            }

            championInfoGameobjectList.Add(o);
        }

        // The transition only fires when the page is not already the selection page. Calling a
        // filter while on the list therefore rebuilds the list without replaying the animation.
        if (page != Page.championPageSelect)
        {
            hudAnimator.SetTrigger("ChampionInfoToSelect");
            hudAnimator.SetBool("Info", false);
            page = Page.championPageSelect;
        }
    }

    /// <summary>
    /// Same rebuild as the all-champions variant, restricted to champions whose class contains
    /// Ranged, with the Ranged filter label (child 3) highlighted.
    /// </summary>
    public void OrganizeChampionInfoListRanged()
    {
        foreach (Transform c in championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(c.gameObject);
        }

        championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(624, 800);

        melee.Clear();
        ranged.Clear();
        support.Clear();
        championInfoList.Clear();
        championInfoGameobjectList.Clear();

        for (int i = 0; i < champions.championsID.Length; i++)
        {
            if (champions.GetChampionDatabase(champions.championsID[i]).championClass.ToString().Contains("Ranged"))
            {
                ranged.Add(champions.GetChampionDatabase(champions.championsID[i]));
            }
        }

        for (int i = 0; i < ranged.Count; i++)
        {
            championInfoList.Add(ranged[i]);
        }

        // Sorting keeps the filtered list in the same name order as the full list.
        championInfoList.Sort((a, b) => string.Compare(a.championName, b.championName));

        //Filters
        championsPage.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        championsPage.transform.GetChild(2).GetChild(4).GetComponent<Text>().color = new Color32(97, 169, 225, 255);

        for (int i = 0; i < championInfoList.Count; i++)
        {
            GameObject o = Instantiate(championInfoPrefab, transform.position, transform.rotation);
            int index = i;
            o.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { UpdateChampInfo(championInfoList[index].championName); });
            o.transform.SetParent(championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0));
            
            o.transform.GetChild(1).GetComponent<Image>().sprite = championInfoList[i].championPortrait;
            o.transform.GetChild(2).GetComponent<Text>().text = championInfoList[i].championName;

            if (lastChampName.Length>0)
            {
                if (lastChampName == championInfoList[i].championName)
                {
                    o.transform.GetChild(0).gameObject.SetActive(true);
                }
            }

            championInfoGameobjectList.Add(o);
        }

        if (page != Page.championPageSelect)
        {
            hudAnimator.SetTrigger("ChampionInfoToSelect");
            hudAnimator.SetBool("Info", false);
            page = Page.championPageSelect;
        }
    }

    /// <summary>
    /// Same rebuild, restricted to classes containing Melee, with filter label child 2 highlighted.
    /// </summary>
    public void OrganizeChampionInfoListMelee()
    {
        foreach (Transform c in championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(c.gameObject);
        }

        championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(624, 800);

        melee.Clear();
        ranged.Clear();
        support.Clear();
        championInfoList.Clear();
        championInfoGameobjectList.Clear();

        for (int i = 0; i < champions.championsID.Length; i++)
        {
            if (champions.GetChampionDatabase(champions.championsID[i]).championClass.ToString().Contains("Melee"))
            {
                melee.Add(champions.GetChampionDatabase(champions.championsID[i]));
            }
        }

        for (int i = 0; i < melee.Count; i++)
        {
            championInfoList.Add(melee[i]);
        }

        championInfoList.Sort((a, b) => string.Compare(a.championName, b.championName));

        //Filters
        championsPage.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        championsPage.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(4).GetComponent<Text>().color = new Color32(97, 169, 225, 255);

        for (int i = 0; i < championInfoList.Count; i++)
        {
            GameObject o = Instantiate(championInfoPrefab, transform.position, transform.rotation);
            int index = i;
            o.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { UpdateChampInfo(championInfoList[index].championName); });
            o.transform.SetParent(championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0));
            
            o.transform.GetChild(1).GetComponent<Image>().sprite = championInfoList[i].championPortrait;
            o.transform.GetChild(2).GetComponent<Text>().text = championInfoList[i].championName;

            if (lastChampName.Length>0)
            {
                if (lastChampName == championInfoList[i].championName)
                {
                    o.transform.GetChild(0).gameObject.SetActive(true);
                }
            }

            championInfoGameobjectList.Add(o);
        }

        if (page != Page.championPageSelect)
        {
            hudAnimator.SetTrigger("ChampionInfoToSelect");
            hudAnimator.SetBool("Info", false);
            page = Page.championPageSelect;
        }
    }

    /// <summary>
    /// Same rebuild, restricted to classes containing Support, with filter label child 4
    /// highlighted.
    /// </summary>
    public void OrganizeChampionInfoListSupport()
    {
        foreach (Transform c in championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0))
        {
            Destroy(c.gameObject);
        }

        championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(624, 800);

        melee.Clear();
        ranged.Clear();
        support.Clear();
        championInfoList.Clear();
        championInfoGameobjectList.Clear();

        for (int i = 0; i < champions.championsID.Length; i++)
        {
            if (champions.GetChampionDatabase(champions.championsID[i]).championClass.ToString().Contains("Support"))
            {
                support.Add(champions.GetChampionDatabase(champions.championsID[i]));
            }
        }

        for (int i = 0; i < support.Count; i++)
        {
            championInfoList.Add(support[i]);
        }

        championInfoList.Sort((a, b) => string.Compare(a.championName, b.championName));

        //Filters
        championsPage.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(2).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(2).GetChild(4).GetComponent<Text>().color = new Color32(211, 253, 253, 255);

        for (int i = 0; i < championInfoList.Count; i++)
        {
            GameObject o = Instantiate(championInfoPrefab, transform.position, transform.rotation);
            int index = i;
            o.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(() => { UpdateChampInfo(championInfoList[index].championName); });
            o.transform.SetParent(championsPage.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0));
            
            o.transform.GetChild(1).GetComponent<Image>().sprite = championInfoList[i].championPortrait;
            o.transform.GetChild(2).GetComponent<Text>().text = championInfoList[i].championName;

            if (lastChampName.Length>0)
            {
                if (lastChampName == championInfoList[i].championName)
                {
                    o.transform.GetChild(0).gameObject.SetActive(true);
                }
            }

            championInfoGameobjectList.Add(o);
        }

        if (page != Page.championPageSelect)
        {
            hudAnimator.SetTrigger("ChampionInfoToSelect");
            hudAnimator.SetBool("Info", false);
            page = Page.championPageSelect;
        }
    }

    /// <summary>
    /// Rebuilds the battlerite cards for championSelected as a two-column grid and resizes the
    /// scroll content to fit the card count.
    /// </summary>
    public void ChampionBattlerites()
    {
        // Removes the cards built for the previously shown champion before new ones are created.
        if (battleriteGameObjectList.Count>0)
        {
            for (int i = 0; i < battleriteGameObjectList.Count; i++)
            {
                Destroy(battleriteGameObjectList[i]);
            }
        }

        int column = 0;
        int row = 0;

        // The content height and the inner container's offset scale with the card count at
        // different rates for even and odd counts. For example, 4 cards give a height of 844 and
        // an offset of -56, while 5 cards give 1125 and -80.
        if (championSelected.championBattlerites.Count%2==0)
        {
            championsPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(624, (championSelected.championBattlerites.Count)*211);
            championsPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().localPosition = new Vector3(312,(championSelected.championBattlerites.Count)*-14, 0);
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(624, (championSelected.championBattlerites.Count)*225);
            championsPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<RectTransform>().localPosition = new Vector3(312,(championSelected.championBattlerites.Count)*-16, 0);
        }

        for (int i = 0; i < championSelected.championBattlerites.Count; i++)
        {
            GameObject o = Instantiate(battleritePrefab, transform.position, transform.rotation);
            o.transform.SetParent(championsPage.transform.GetChild(1).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0));
            // Column counts 1, 2, 1, 2, and so on. The first card of a row goes to x -150 and the
            // second to x 190, after which the row advances.
            column++;
            if (column == 1)
            {
                // Each row sits 420 units below the last. With 5 cards the rows are 0, 0, 1, 1, 2,
                // giving y values 0, 0, -420, -420 and -840.
                o.GetComponent<RectTransform>().localPosition = new Vector3(-150, (row)*-420, 0);

            }
            else if (column == 2)
            {
                o.GetComponent<RectTransform>().localPosition = new Vector3(190, (row)*-420, 0);
                column = 0;
                row++;
            }
            o.transform.GetChild(0).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championBattlerites[i].battleName);
            o.transform.GetChild(1).GetComponent<Image>().sprite = championSelected.championBattlerites[i].battleImage;
            // battleType is used as an index into battleriteTypes, which supplies both the border
            // sprite and the type's color and label below.
            o.transform.GetChild(2).GetComponent<Image>().sprite = battleriteTypes[championSelected.championBattlerites[i].battleType].battleBorder;
            // The localized type name is wrapped in a rich text color tag built from the type's
            // hex string, so the label shows in that type's color.
            o.transform.GetChild(3).GetComponent<Text>().text = "<color='"+ battleriteTypes[championSelected.championBattlerites[i].battleType].battleColorHex+"'>"+LocalizationText.GetText(battleriteTypes[championSelected.championBattlerites[i].battleType].battleType)+"</color>";
            // The description text is looked up under the battlerite's name with " Desc" appended.
            o.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championBattlerites[i].battleName+" Desc");
            // The description box height grows with the text length at 1.55 units per character; a
            // 200-character description gives a height of 310.
            o.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 
            o.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length*1.55f);
            o.name = championSelected.championBattlerites[i].battleName;
            // Each card is recorded so the next call can destroy it.
            battleriteGameObjectList.Add(o);
        }
    }

    /// <summary>
    /// The page is set to the selection page before OrganizeChampionInfoListAll runs, so that
    /// method skips its own transition and only the MainToChampion trigger plays. Calling
    /// UpdateChampInfoStart afterwards shows the alphabetically first champion.
    /// </summary>
    public void ButtonChampionsPage()
    {
        hudAnimator.SetTrigger("MainToChampion");
        hudAnimator.SetBool("Info", false);
        page = Page.championPageSelect;
        // These buckets are cleared again inside OrganizeChampionInfoListAll, so these calls do
        // not change the result.
        melee.Clear();
        ranged.Clear();
        support.Clear();
        OrganizeChampionInfoListAll();
        UpdateChampInfoStart();
    }

    /// <summary>
    /// Moves from the list to the detail view and resets the detail tabs so that the first tab
    /// label (child 4) has the 211,253,253 color and the other three have 97,169,225.
    /// </summary>
    public void ButtonChampionSelect()
    {
        hudAnimator.SetTrigger("ChampionSelectToInfo");
        page = Page.championPageInfo;
        hudAnimator.SetBool("Info", true);
        championsPage.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        championsPage.transform.GetChild(1).GetChild(5).GetChild(0).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        championsPage.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
    }

    /// <summary>
    /// Returns from the detail view to the list, keeping the page field and the Info animator flag
    /// in step with the trigger.
    /// </summary>
    public void ButtonChampionInfo()
    {
        hudAnimator.SetTrigger("ChampionInfoToSelect");
        page = Page.championPageSelect;
        hudAnimator.SetBool("Info", false);
    }

    public void ButtonReturnChampionsToMainPage()
    {
        hudAnimator.SetTrigger("ChampionToMain");
        page = Page.mainPage;
        // Random.Range with int arguments excludes the upper bound, so the subtracted value lies
        // between -30 and 29. The shown count therefore moves by between -29 and +30 on each
        // return.
        randomOnlinePlayers = randomOnlinePlayers - UnityEngine.Random.Range(-30, 30);
        mainPage.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = randomOnlinePlayers.ToString();
    }
    /// <summary>
    /// Same as the champions return, but for the player page, using its own animator trigger.
    /// </summary>
    public void ButtonReturnPlayerToMainPage()
    {
        hudAnimator.SetTrigger("PlayerToMain");
        page = Page.mainPage;
        randomOnlinePlayers = randomOnlinePlayers - UnityEngine.Random.Range(-30, 30);
        mainPage.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = randomOnlinePlayers.ToString();
    }

    /// <summary>
    /// Switches the player page to the stats tab. The stats label gets the 211,253,253 color and
    /// its button is disabled, while the general tab's button is re-enabled, so only the inactive
    /// tab can be clicked.
    /// </summary>
    public void ButtonPlayerChampStats()
    {
        playerPage.transform.GetChild(3).GetChild(2).GetComponent<Text>().color = new Color32(211, 253, 253, 255);
        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Text>().color = new Color32(97, 169, 225, 255);
        hudAnimator.SetBool("General", false);
        playerPage.transform.GetChild(3).GetChild(1).GetComponent<Button>().enabled = true;
        playerPage.transform.GetChild(3).GetChild(2).GetComponent<Button>().enabled = false;
        hudAnimator.SetTrigger("GeneralToStats");
    }
}
