/*
 * Fills the champion details panel under championsPage from the data of the champion in
 * championSelected. UpdateChampInfo chooses that champion from championInfoList by name, fills in
 * the portrait, name, title, class, prices and HP, and wires the buff slots to SelectBuff and the
 * nine skill buttons to SelectSkill. It then shows skill 0 through SelectSkill(0). SelectSkill and
 * SelectBuff both write into the same detail area (child 3, then child 1) and overwrite each
 * other's name, icon, description and type. SelectBuff hides the skill-only slots, and SelectSkill
 * turns them back on. Every element is reached by a fixed child index, so the prefab's hierarchy
 * order must match these indices, and championSelected must be set before either select method
 * runs.
 */
using UnityEngine; 
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;
using System;
using UnityEngine.PlayerLoop;





public partial class Connection : MonoBehaviour
{
    /// <summary>
    /// Shows skill z (0 to 8) in the detail area and marks it as selected. The icon loop below
    /// reads championSkills[0] to [8], so the selected champion needs at least nine skills.
    /// </summary>
    void SelectSkill(int z)
    {
        // Turns on detail children 10 to 18. This restores the hotkey, cooldown, cost and cast
        // slots (13 to 16) that SelectBuff hides. Child 19, the video button, is handled later in
        // the icon loop.
        for (int y = 10; y < 19; ++y)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(y).gameObject.SetActive(true);
        }
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).gameObject.SetActive(false);

        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(10).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championSkills[z].skillName);
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetComponent<Image>().sprite = championSelected.championSkills[z].skilliconRounded;
        // Puts back the plain black border, replacing the buff, debuff or mix border that
        // SelectBuff may have loaded into the same image.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Abilities/Ability_Border_Black");
        // The description key is the skill name plus " Desc". The same key is looked up again
        // below to choose a height.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championSkills[z].skillName + " Desc");
        // The description container's height is estimated from the text length. Plain text uses
        // 1.2 units per character, so 200 characters give a height of 240. Text holding "color"
        // markup has tag characters that are counted but not drawn, so the branches below use
        // smaller factors.
        if (!LocalizationText.GetText(championSelected.championSkills[z].skillName + " Desc").Contains("color"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 1.2f);
        }
        else
        {
            // Splitting at '<' and halving (integer division) roughly counts tag pairs. For "a
            // <color=x>b</color> c <color=y>d</color>" the split gives 5 pieces, and 5/2 = 2, so
            // the "> 1" branch uses 0.94. With 10 or more pieces the factor is 0.72, with 8 to 9
            // pieces it is 0.8, with 4 to 7 pieces it is 0.94, and with fewer it is 1.1.
            if (LocalizationText.GetText(championSelected.championSkills[z].skillName + " Desc").Split(new char[] { '<' }, StringSplitOptions.RemoveEmptyEntries).Length / 2 > 4)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 0.72f);
            }
            else if (LocalizationText.GetText(championSelected.championSkills[z].skillName + " Desc").Split(new char[] { '<' }, StringSplitOptions.RemoveEmptyEntries).Length / 2 > 3)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 0.8f);
            }
            else if (LocalizationText.GetText(championSelected.championSkills[z].skillName + " Desc").Split(new char[] { '<' }, StringSplitOptions.RemoveEmptyEntries).Length / 2 > 1)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 0.94f);
            }
            else
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 1.1f);
            }
        }

        
        // Resets the content to the origin, so the new description does not open at the offset the
        // previous text was left at.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).localPosition = new Vector3(0, 0,0);
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<Text>().text = championSelected.championSkills[z].skillHotkey;
		// Sets the badge width from the hotkey label's length: 1 gives 30, 3 gives 60, 5 gives 75,
		// 8 gives 110, 10 gives 135 and 12 gives 150. The badge and its text child are resized
		// together. Any other length keeps the width left by the last skill shown.
		if(championSelected.championSkills[z].skillHotkey.Length == 3)
		{
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetComponent<RectTransform>().sizeDelta = new Vector2(60,30);
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(60,30);
		}
		else if(championSelected.championSkills[z].skillHotkey.Length == 8)
		{
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetComponent<RectTransform>().sizeDelta = new Vector2(110,30);
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(110,30);
		}
		else if(championSelected.championSkills[z].skillHotkey.Length == 10)
		{
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetComponent<RectTransform>().sizeDelta = new Vector2(135,30);
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(135,30);
		}
		else if(championSelected.championSkills[z].skillHotkey.Length == 5)
		{
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetComponent<RectTransform>().sizeDelta = new Vector2(75,30);
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(75,30);
		}
		else if(championSelected.championSkills[z].skillHotkey.Length == 1)
		{
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetComponent<RectTransform>().sizeDelta = new Vector2(30,30);
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(30,30);
		}
		else if(championSelected.championSkills[z].skillHotkey.Length == 12)
		{
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetComponent<RectTransform>().sizeDelta = new Vector2(150,30);
			championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(150,30);
		}
        

		
		
        // The cooldown is shown as a plain number followed by "s".
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(14).GetChild(0).GetComponent<Text>().text = championSelected.championSkills[z].skillCDR.ToString() + "s";

        // Slot 15 appears when the skill has a positive cost or any nonzero energy. A negative
        // energy with no cost also shows it, and the else branch further down then writes "0" into
        // it.
        if (championSelected.championSkills[z].skillCost > 0 || championSelected.championSkills[z].skillEnergy != 0)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(15).gameObject.SetActive(true);
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(15).gameObject.SetActive(false);
        }

        // A cost is shown as "-N" with a gauge on the icon. Only costs of 25, 50 and 100 pick a
        // sprite, from costGaugeSprites[0], [1] and [2]. Any other positive cost shows the gauge
        // with whatever sprite it had before.
        if (championSelected.championSkills[z].skillCost > 0)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).gameObject.SetActive(true);
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(15).GetChild(0).GetComponent<Text>().text = "-" + championSelected.championSkills[z].skillCost.ToString();
            if (championSelected.championSkills[z].skillCost == 25)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).GetComponent<Image>().sprite = costGaugeSprites[0];
            }
            else if (championSelected.championSkills[z].skillCost == 50)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).GetComponent<Image>().sprite = costGaugeSprites[1];
            }
            else if(championSelected.championSkills[z].skillCost == 100)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).GetComponent<Image>().sprite = costGaugeSprites[2];
            }
        }
        else if (championSelected.championSkills[z].skillEnergy > 0)
        {
            // An energy gain hides the cost gauge and shows "+N%", so a skill with energy 15 shows
            // "+15%". Cost is checked first, so a skill with both a cost and energy only shows the
            // cost.
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).gameObject.SetActive(false);
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(15).GetChild(0).GetComponent<Text>().text = "+" + championSelected.championSkills[z].skillEnergy.ToString() + "%";
        }
        else
        {
            // This branch is reached when the cost is 0 or less and the energy is 0 or less.
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).gameObject.SetActive(false);
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(15).GetChild(0).GetComponent<Text>().text = "0";
        }

        
        // The cast time is formatted the same way as the cooldown.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(16).GetChild(0).GetComponent<Text>().text = championSelected.championSkills[z].skillCast.ToString() + "s";

        // Builds the type line. A type whose enum name contains "None" is left out, and skillType3
        // is only looked at when skillType2 is present. So types A, B and None give "A, B" after
        // localization.
        if (!championSelected.championSkills[z].skillType2.ToString().Contains("None"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(17).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championSkills[z].skillType.ToString()) + ", " + LocalizationText.GetText(championSelected.championSkills[z].skillType2.ToString());

            if (!championSelected.championSkills[z].skillType3.ToString().Contains("None"))
            {
                
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(17).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championSkills[z].skillType.ToString()) + ", " + LocalizationText.GetText(championSelected.championSkills[z].skillType2.ToString()) + ", " + LocalizationText.GetText(championSelected.championSkills[z].skillType3.ToString());
            }
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(17).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championSkills[z].skillType.ToString());
        }

        
        

        // Gives the selected skill's button its active icon and every other skill button its
        // normal icon. The video button (child 19) also takes the selected skill's active icon.
        for (int i = 0; i < 9; ++i)
        {
            // The copy is what the lambda captures. Capturing the loop variable i would make the
            // handler see its final value, 9, instead of the selected skill.
            int index = i;
            if(i == z)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).GetComponent<Image>().sprite = championSelected.championSkills[i].skillIconActive;
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(19).GetComponent<Image>().sprite = championSelected.championSkills[i].skillIconActive;
                
                if(championSelected.championSkills[i].skillVideo != null)
                {
                    championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(19).gameObject.SetActive(true);
                    // Clearing the runtime listeners before adding one keeps repeated selections
                    // from stacking handlers, so a click plays one video only.
                    championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(19).GetComponent<Button>().onClick.RemoveAllListeners();
                    championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(19).GetComponent<Button>().onClick.AddListener(() => PlayVideoSkill(index));
                }
                else
                {
                    championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(19).gameObject.SetActive(false);
                }
            }
            else
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).GetComponent<Image>().sprite = championSelected.championSkills[i].skillIcon;
            }
            
        }

        // Resets the buff slots (panel children 9 onward) to their normal icons, which removes any
        // highlight left by SelectBuff.
        for(int y = 0;y < championSelected.championBuffs.Count;++y)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + y).GetComponent<Image>().sprite = championSelected.championBuffs[y].buffIcon;
        }



        // Rewires the lore button and localizes its label again, because SelectBuff and
        // UpdateChampInfo also rebind this same button.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.AddListener(() => UpdateLore());
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Read Lore");

        // If the video panel (panel child 15) is already open, it switches to this skill's video.
        // If the skill has no video, the panel is closed.
        if (championsPage.transform.GetChild(1).GetChild(0).GetChild(15).gameObject.activeSelf)
        {
            if (championSelected.championSkills[z].skillVideo != null)
            {
                PlayVideoSkill(z);
            }
            else
            {
				championsPage.transform.GetChild(1).GetChild(0).GetChild(15).gameObject.SetActive(false);
            }
        }

    }


	/// <summary>
	/// Shows buff z in the same detail area used for skills. It hides the cost gauge, hotkey,
	/// cooldown, cost, cast, video button and video panel, because a buff has no such fields.
	/// SelectSkill turns these back on when a skill is chosen.
	/// </summary>
	void SelectBuff(int z)
    {
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(1).gameObject.SetActive(false);
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(13).gameObject.SetActive(false);
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(14).gameObject.SetActive(false);
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(15).gameObject.SetActive(false);
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(16).gameObject.SetActive(false);
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(19).gameObject.SetActive(false);
		championsPage.transform.GetChild(1).GetChild(0).GetChild(15).gameObject.SetActive(false);
		
		
		
		// The buff name is localized and goes into the same title slot the skill name uses.
		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(10).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championBuffs[z].buffName);
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetComponent<Image>().sprite = championSelected.championBuffs[z].bufficonRounded;
        
        // Chooses the icon border from the buff type's enum name. Contains is case-sensitive, so
        // "Debuff" does not match the "Buff" test and falls to the second check. Any other type
        // gets the "mix" border.
        if (championSelected.championBuffs[z].buffType.ToString().Contains("Buff"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Abilities/buff");
        }
        else if (championSelected.championBuffs[z].buffType.ToString().Contains("Debuff"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Abilities/debuff");
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(11).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Champions/Abilities/mix");
        }

        // The buff description key is the buff name plus "_Buff_Desc".
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championBuffs[z].buffName + "_Buff_Desc");


        // The same length-based height estimate as for skills, but with only two factors. Plain
        // text uses 1.2, and text with "color" markup uses a flat 0.9, so 150 characters with
        // markup give a height of 135.
        if (!LocalizationText.GetText(championSelected.championBuffs[z].buffName + "_Buff_Desc").Contains("color"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 1.2f);
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text.Length * 0.9f);
        }

        // Resets the description's position, as SelectSkill does.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(12).GetChild(0).GetChild(0).localPosition = new Vector3(0, 0, 0);

        // Buffs show a single localized type name, with no second or third type.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(17).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championBuffs[z].buffType.ToString());




        // Highlights the chosen buff slot with its active icon and resets every other buff slot to
        // its normal icon.
        for (int i = 0; i < championSelected.championBuffs.Count; ++i)
        {
            if (i != z)
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + i).GetComponent<Image>().sprite = championSelected.championBuffs[i].buffIcon;
            }
            else
            {
                championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + i).GetComponent<Image>().sprite = championSelected.championBuffs[i].buffIconActive;
            }
        }

        // No skill is selected while a buff is shown, so every skill button returns to its normal
        // icon.
        for (int i = 0; i < 9; ++i)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(i).GetComponent<Image>().sprite = championSelected.championSkills[i].skillIcon;
        }

        // Rebinds the lore button the same way SelectSkill does.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.AddListener(() => UpdateLore());
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Read Lore");

    }



    /// <summary>
    /// Selects the champion whose name contains the given text and refreshes the whole details page
    /// for it.
    /// </summary>
    void UpdateChampInfo(string name)
    {

        // Clears the selection marker (child 0) on every list entry. The loop indexes
        // championInfoGameobjectList by championInfoList's count, so the two lists must line up
        // entry for entry.
        for(int x = 0;x < championInfoList.Count;++x)
        {
            championInfoGameobjectList[x].transform.GetChild(0).gameObject.SetActive(false);
        }

        // The name test is a substring match. If several names contain the search text, each of
        // them gets a marker and the last match in the list becomes championSelected. If nothing
        // matches, championSelected keeps the previous champion.
        for (int x = 0;x < championInfoList.Count;++x)
        {
            if(championInfoList[x].championName.Contains(name))
            {
                championInfoGameobjectList[x].transform.GetChild(0).gameObject.SetActive(true);
                championSelected = championInfoList[x];
            }
        }


        // Shows the portrait. The name is shown as stored, while the title passes through
        // localization.
        championsPage.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = championSelected.championImage;
        championsPage.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Text>().text = championSelected.championName;
        championsPage.transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<Text>().text = LocalizationText.GetText(championSelected.championTitle);

		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(9).gameObject.SetActive(false);
        // Shows the first skill so the detail area is never left with the previous champion's
        // text. This runs before the buff slots are activated below, which later rewrites the slot
        // icons anyway.
        SelectSkill(0);
		ButtonChampionSelect();
		

		championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(0).GetComponent<Button>().onClick.AddListener(() => UpdateLore());




		// Picks the class badge from the enum name containing Ranged, Melee or Support. A class
		// matching none of these leaves the previous champion's badge and label in place.
		if (championSelected.championClass.ToString().Contains("Ranged"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Image>().sprite = rangedSprite;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Ranged");
        }
        else if (championSelected.championClass.ToString().Contains("Melee"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Image>().sprite = meleeSprite;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Melee");

        }
        else if(championSelected.championClass.ToString().Contains("Support"))
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Image>().sprite = supportSprite;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(4).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Support");
        }


        // A price of 0 or less is shown as the localized "Free". The gem price below follows the
        // same rule.
        if (championSelected.goldPrice > 0)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>().text = championSelected.goldPrice.ToString();
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(5).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Free");
        }

        if (championSelected.gemPrice > 0)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(6).GetChild(0).GetComponent<Text>().text = championSelected.gemPrice.ToString();
        }
        else
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(6).GetChild(0).GetComponent<Text>().text = LocalizationText.GetText("Free");
        }


        // The HP label is built directly from the number, prefixed with "HP: ".
        championsPage.transform.GetChild(1).GetChild(0).GetChild(7).GetComponent<Text>().text = "HP: " + championSelected.health.ToString();
        

        // Hides all six buff slots (panel children 9 to 14) first. The next loop then shows only
        // as many slots as the champion has buffs, so a champion with fewer buffs does not keep
        // stale slots.
        for(int x = 0; x < 6;++x)
        {
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + x).gameObject.SetActive(false);
        }

        for (int x = 0;x < championSelected.championBuffs.Count;++x)
        {
            // The copy is captured by the click handler so each slot calls SelectBuff with its own
            // index rather than the loop's final value.
            int index = x;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + x).gameObject.SetActive(true);
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + x).GetComponent<Image>().sprite = championSelected.championBuffs[x].buffIcon;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + x).GetComponent<Button>().onClick.RemoveAllListeners();
            championsPage.transform.GetChild(1).GetChild(0).GetChild(9 + x).GetComponent<Button>().onClick.AddListener(() => SelectBuff(index));
        }

        // Binds skill buttons 0 to 8 to SelectSkill. Old listeners are removed first so each
        // button keeps a single handler across champion changes.
        for(int x = 0; x < 9;++x)
        {
            int index = x;
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(x).GetComponent<Button>().onClick.RemoveAllListeners();
            championsPage.transform.GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetChild(x).GetComponent<Button>().onClick.AddListener(() => SelectSkill(index));
        }

        // Records the name of the champion now shown.
        lastChampName = championSelected.championName;

        ChampionBattlerites();
    }
}
