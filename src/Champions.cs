/*
 * Translates champion identifiers in two steps. GetChampionNameMatch turns a numeric string into a
 * two-digit id, GetChampionName turns that id into a display name, and GetChampionDatabase uses
 * the name to pick an entry from the championDatabase array set on the component. Callers holding
 * a numeric string must pass it through GetChampionNameMatch first, because the other two methods
 * only recognise the two-digit form. Any unlisted input yields the text "Unknow" rather than null.
 */
using UnityEngine;

public partial class Champions : MonoBehaviour
{

    public string[] championsID;

    /// <summary>
    /// Searched in array order by championName, so when two entries share a name, the earlier one
    /// is returned.
    /// </summary>
    public ChampionDatabase[] championDatabase;

    /// <summary>
    /// The database entry whose name is GetChampionName(id); null when there is none.
    /// </summary>
    public ChampionDatabase GetChampionDatabase(string id)
    {
        string name = GetChampionName(id);
        // An unrecognised id becomes "Unknow", so this search only succeeds for it if some entry
        // carries that exact name.
        foreach (ChampionDatabase champion in championDatabase)
        {
            if (champion.championName == name)
            {
                return champion;
            }
        }
        return null;
    }

    public string GetChampionName(string s)
    {
        // Matching is exact, with no padding: GetChampionName("7") returns "Unknow" while
        // GetChampionName("07") returns "Ashka". Ids absent from the list, such as "23", also fall
        // through to "Unknow".
        switch (s)
        {
            case "01":
                return "Lucie";
            case "02":
                return "Sirius";
            case "03":
                return "Iva";
            case "04":
                return "Jade";
            case "05":
                return "Ruh Kaan";
            case "06":
                return "Oldur";
            case "07":
                return "Ashka";
            case "08":
                return "Varesh";
            case "09":
                return "Pearl";
            case "10":
                return "Taya";
            case "11":
                return "Poloma";
            case "12":
                return "Croak";
            case "13":
                return "Freya";
            case "14":
                return "Jumong";
            case "15":
                return "Shifu";
            case "16":
                return "Ezmo";
            case "17":
                return "Bakko";
            case "18":
                return "Rook";
            case "19":
                return "Pestilus";
            case "20":
                return "Destiny";
            case "21":
                return "Raigon";
            case "22":
                return "Blossom";
            case "25":
                return "Thorn";
            case "35":
                return "Zander";
            case "39":
                return "Ulric";
            case "41":
                return "Alysia";
            case "43":
                return "Jamila";
            case "44":
                return "Shen Rao";
        }
        return "Unknow";
    }

    public string GetChampionNameMatch(string s)
    {
        // Keys are compared as exact strings, so leading zeros or surrounding whitespace prevent a
        // match. For example, GetChampionNameMatch("1") returns "07", which GetChampionName then
        // maps to "Ashka".
        switch (s)
        {
            case "467463015":
                return "01";
            case "259914044":
                return "02";
            case "842211418":
                return "03";
            case "65687534":
                return "04";
            case "550061327":
                return "05";
            case "1908945514":
                return "06";
            case "1":
                return "07";
            case "369797039":
                return "08";
            case "44962063":
                return "09";
            case "154382530":
                return "10";
            case "1134478706":
                return "11";
            case "1208445212":
                return "12";
            case "1606711539":
                return "13";
            case "39373466":
                return "14";
            case "763360732":
                return "15";
            case "1377055301":
                return "16";
            case "1422481252":
                return "17";
            case "1318732017":
                return "18";
            case "1649551456":
                return "19";
            case "870711570":
                return "20";
            case "1749055646":
                return "21";
            case "543520739":
                return "22";
            case "1463164578":
                return "25";
            case "1496688063":
                return "35";
            case "1455985392":
                return "39";
            case "613085868":
                return "41";
            case "1661996559":
                return "43";
            case "2139904082":
                return "44";
        }
        // This is the same "Unknow" marker GetChampionName uses, and passing it on to
        // GetChampionName also yields "Unknow".
        return "Unknow";
    }
}
