/*
 * Turns a 32-character map identifier into a readable map name with a Day or Night suffix.
 * ReturnMapName matches the string exactly, case included, against sixteen known identifiers:
 * eight maps, each in a day and a night variant. Any other input returns Unknown, and so does
 * null, because a C# string switch sends null to the default branch.
 */
using UnityEngine;

public class Maps : MonoBehaviour {

   /// <summary>
   /// Callers can test for Unknown to spot an identifier missing from this table. Lowercase hex or
   /// surrounding whitespace also falls through to that result.
   /// </summary>
   public string ReturnMapName(string i)
    {
        switch (i)
        {
            case "D57BBC373C35B426E93CB844B3C67C12":
                return "Mount Araz - Day";
            case "AB201E3B9454141FE9C9352CC296AD61":
                return "Mount Araz - Night";
            case "02EF7F035729241EF81A9BC09463DD00":
                return "Orman Temple - Day";
            case "3482480FED2AC482AA7DA471C1990591":
                return "Orman Temple - Night";
            case "80D7970B6650D41108D71083ECF0E49E":
                return "Sky Ring - Day";
            case "417DE573937D74E39BF40EB6CF82670B":
                return "Sky Ring - Night";
            case "975402A5539C6491789B36DC4D26D566":
                return "Blackstone Arena - Day";
            case "319DDC57E70174B6C85EF137BAF34E9E":
                return "Blackstone Arena - Night";
            case "1C67FA3426A324D39BED64501C46C1E6":
                return "Dragon Garden - Day";
            case "FFFFE4774561141D49B46892B5CBACFA":
                return "Dragon Garden - Night";
            case "B7B5389657E0A42AD9E417338DF8C6F7":
                return "Misty Woods - Day";
            case "18760A963CE9A47509682D4B43D3FF3B":
                return "Misty Woods - Night";
            case "0429CE4F9F62E4AB099C7A5BF18CC075":
                return "Daharin Battlegrounds - Day";
            case "8B8FCB457F41C4C44A13C16551A313F7":
                return "Daharin Battlegrounds - Night";
            case "1CD116B3A9F9943BC98167EAAAC846D2":
                return "Meriko Summit - Day";
            case "5CF7BC73C66BE4E8B95CE6F69035BECA":
                return "Meriko Summit - Night";
            default:
                return "Unknown";
        }
    }
}
