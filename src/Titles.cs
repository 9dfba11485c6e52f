/*
 * Turns an integer title id into the display text for that title, returning "Unknown" for any id
 * with no case. The class holds no fields, so the result depends only on the argument. A caller
 * needs only a reference to a Titles component to use it. Ids fall in three bands: small ids in
 * the 500s, ids from 31001, and ranked ids from 60000 upward. In the ranked band, most rows repeat
 * one layout of five places for each of three modes.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour with no fields and no Unity callbacks, it must be attached to a GameObject to
/// get an instance, yet every instance returns the same text for the same id.
/// </summary>
public class Titles : MonoBehaviour {

	/// <summary>
	/// To add a title, add one case above default. Ids must stay unique, since C# rejects two equal
	/// case labels at compile time, so a duplicate id is caught when building.
	/// </summary>
	public string ReturnTitle(int i)
	{
		// The switch checks the id against constant labels and returns on the first match; every
		// case returns, so none falls through to another.
		switch (i)
		{
			// Ids in this band are not contiguous: 501, 505, 508 and 515 have no case and come
			// back as "Unknown".
			case 500: return "Alpha Tester";
			case 502: return "Beta Tester";
			case 503: return "Founder";
			case 504: return "Contender";
			case 506: return "Spirit Catcher";
			case 507: return "BattleRekt Salt Miner";
			case 509: return "ESL Monthly Elite";
			case 510: return "Enter The Arena Champion";
			case 511: return "King of the Arena 2 vs 2";
			case 512: return "King of the Arena 3 vs 3";
			case 513: return "Art Warrior";
			case 514: return "Korean Beta Tester";
			case 516: return "Royale Founder";
			// 31001 to 31022 run without gaps, then only 31025, 31035, 31039, 31041, 31043 and
			// 31044 have text; an id such as 31030 falls through to default.
			case 31001: return "The Expelled Alchemist";
			case 31002: return "The Zenith";
			case 31003: return "The Scavenging Inventor";
			case 31004: return "The Lone Gunner";
			case 31005: return "The Crypt Warden";
			case 31006: return "The Time Mender";
			case 31007: return "The Molten Fury";
			case 31008: return "The Eternal";
			case 31009: return "The Ocean Sage";
			case 31010: return "The Wind of the West";
			case 31011: return "The Psychopomp";
			case 31012: return "The Ranid Assassin";
			case 31013: return "The Eye of the Storm";
			case 31014: return "The Beast Hunter";
			case 31015: return "The Spear";
			case 31016: return "The Mischievous";
			case 31017: return "Hero of Boulder Pass";
			case 31018: return "The Hungering Berserker";
			case 31019: return "Lord of the Swarm";
			case 31020: return "The Sky Ranger";
			case 31021: return "The Exiled Prince";
			case 31022: return "The Forest Mender";
			case 31025: return "The Twisted Terror";
			case 31035: return "The Magnificent Magician";
			case 31039: return "The Unwavering Light";
			case 31041: return "The Ice Weaver";
			case 31043: return "The Shadowblade Assassin";
			case 31044: return "Tempest of the East";
			// From here to 60074 each season takes 15 ids: id = 60000 + 15 × (season − 1) + 5 ×
			// mode + (place − 1), with mode 0 for Solo, 1 for 2v2 and 2 for 3v3. For example 60052
			// − 60045 = 7 gives mode 1 and place 3, which matches the S4 2v2 #3 row.
			case 60000: return "#1 EA S1 Grand Champion Solo";
			case 60001: return "#2 EA S1 Grand Champion Solo";
			case 60002: return "#3 EA S1 Grand Champion Solo";
			case 60003: return "#4 EA S1 Grand Champion Solo";
			case 60004: return "#5 EA S1 Grand Champion Solo";
			case 60005: return "#1 EA S1 Grand Champion 2v2";
			case 60006: return "#2 EA S1 Grand Champion 2v2";
			case 60007: return "#3 EA S1 Grand Champion 2v2";
			case 60008: return "#4 EA S1 Grand Champion 2v2";
			case 60009: return "#5 EA S1 Grand Champion 2v2";
			case 60010: return "#1 EA S1 Grand Champion 3v3";
			case 60011: return "#2 EA S1 Grand Champion 3v3";
			case 60012: return "#3 EA S1 Grand Champion 3v3";
			case 60013: return "#4 EA S1 Grand Champion 3v3";
			case 60014: return "#5 EA S1 Grand Champion 3v3";
            case 60015: return "#1 EA S2 Grand Champion Solo";
			case 60016: return "#2 EA S2 Grand Champion Solo";
			case 60017: return "#3 EA S2 Grand Champion Solo";
			case 60018: return "#4 EA S2 Grand Champion Solo";
			case 60019: return "#5 EA S2 Grand Champion Solo";
			case 60020: return "#1 EA S2 Grand Champion 2v2";
			case 60021: return "#2 EA S2 Grand Champion 2v2";
			case 60022: return "#3 EA S2 Grand Champion 2v2";
			case 60023: return "#4 EA S2 Grand Champion 2v2";
			case 60024: return "#5 EA S2 Grand Champion 2v2";
			case 60025: return "#1 EA S2 Grand Champion 3v3";
			case 60026: return "#2 EA S2 Grand Champion 3v3";
			case 60027: return "#3 EA S2 Grand Champion 3v3";
			case 60028: return "#4 EA S2 Grand Champion 3v3";
			case 60029: return "#5 EA S2 Grand Champion 3v3";
            case 60030: return "#1 EA S3 Grand Champion Solo";
			case 60031: return "#2 EA S3 Grand Champion Solo";
			case 60032: return "#3 EA S3 Grand Champion Solo";
			case 60033: return "#4 EA S3 Grand Champion Solo";
			case 60034: return "#5 EA S3 Grand Champion Solo";
			case 60035: return "#1 EA S3 Grand Champion 2v2";
			case 60036: return "#2 EA S3 Grand Champion 2v2";
			case 60037: return "#3 EA S3 Grand Champion 2v2";
			case 60038: return "#4 EA S3 Grand Champion 2v2";
			case 60039: return "#5 EA S3 Grand Champion 2v2";
			case 60040: return "#1 EA S3 Grand Champion 3v3";
			case 60041: return "#2 EA S3 Grand Champion 3v3";
			case 60042: return "#3 EA S3 Grand Champion 3v3";
			case 60043: return "#4 EA S3 Grand Champion 3v3";
			case 60044: return "#5 EA S3 Grand Champion 3v3";
            case 60045: return "#1 EA S4 Grand Champion Solo";
			case 60046: return "#2 EA S4 Grand Champion Solo";
			case 60047: return "#3 EA S4 Grand Champion Solo";
			case 60048: return "#4 EA S4 Grand Champion Solo";
			case 60049: return "#5 EA S4 Grand Champion Solo";
			case 60050: return "#1 EA S4 Grand Champion 2v2";
			case 60051: return "#2 EA S4 Grand Champion 2v2";
			case 60052: return "#3 EA S4 Grand Champion 2v2";
			case 60053: return "#4 EA S4 Grand Champion 2v2";
			case 60054: return "#5 EA S4 Grand Champion 2v2";
			case 60055: return "#1 EA S4 Grand Champion 3v3";
			case 60056: return "#2 EA S4 Grand Champion 3v3";
			case 60057: return "#3 EA S4 Grand Champion 3v3";
			case 60058: return "#4 EA S4 Grand Champion 3v3";
			case 60059: return "#5 EA S4 Grand Champion 3v3";
            case 60060: return "#1 EA S5 Grand Champion Solo";
			case 60061: return "#2 EA S5 Grand Champion Solo";
			case 60062: return "#3 EA S5 Grand Champion Solo";
			case 60063: return "#4 EA S5 Grand Champion Solo";
			case 60064: return "#5 EA S5 Grand Champion Solo";
			case 60065: return "#1 EA S5 Grand Champion 2v2";
			case 60066: return "#2 EA S5 Grand Champion 2v2";
			case 60067: return "#3 EA S5 Grand Champion 2v2";
			case 60068: return "#4 EA S5 Grand Champion 2v2";
			case 60069: return "#5 EA S5 Grand Champion 2v2";
			case 60070: return "#1 EA S5 Grand Champion 3v3";
			case 60071: return "#2 EA S5 Grand Champion 3v3";
			case 60072: return "#3 EA S5 Grand Champion 3v3";
			case 60073: return "#4 EA S5 Grand Champion 3v3";
			case 60074: return "#5 EA S5 Grand Champion 3v3";
			// The same 15-id layout restarts at 60075 for the pre-season titles and ends at 60089;
			// 60090 has no case and returns "Unknown".
			case 60075: return "#1 Pre-Season Solo";
			case 60076: return "#2 Pre-Season Solo";
			case 60077: return "#3 Pre-Season Solo";
			case 60078: return "#4 Pre-Season Solo";
			case 60079: return "#5 Pre-Season Solo";
			case 60080: return "#1 Pre-Season 2v2";
			case 60081: return "#2 Pre-Season 2v2";
			case 60082: return "#3 Pre-Season 2v2";
			case 60083: return "#4 Pre-Season 2v2";
			case 60084: return "#5 Pre-Season 2v2";
			case 60085: return "#1 Pre-Season 3v3";
			case 60086: return "#2 Pre-Season 3v3";
			case 60087: return "#3 Pre-Season 3v3";
			case 60088: return "#4 Pre-Season 3v3";
			case 60089: return "#5 Pre-Season 3v3";
			// 60091 to 60093 are single titles with no place or mode.
			case 60091: return "Ultimate Partner";
			case 60092: return "The Warrior";
			case 60093: return "Pathfinder";
			// Season 1 starts at 60094 and Season 2 at 60109, both in the 15-id layout, so 60109 +
			// 5 + 4 = 60118 is "#5 Season 2 2v2".
			case 60094: return "#1 Season 1 Solo";
			case 60095: return "#2 Season 1 Solo";
			case 60096: return "#3 Season 1 Solo";
			case 60097: return "#4 Season 1 Solo";
			case 60098: return "#5 Season 1 Solo";
			case 60099: return "#1 Season 1 2v2";
			case 60100: return "#2 Season 1 2v2";
			case 60101: return "#3 Season 1 2v2";
			case 60102: return "#4 Season 1 2v2";
			case 60103: return "#5 Season 1 2v2";
			case 60104: return "#1 Season 1 3v3";
			case 60105: return "#2 Season 1 3v3";
			case 60106: return "#3 Season 1 3v3";
			case 60107: return "#4 Season 1 3v3";
			case 60108: return "#5 Season 1 3v3";
			case 60109: return "#1 Season 2 Solo";
			case 60110: return "#2 Season 2 Solo";
			case 60111: return "#3 Season 2 Solo";
			case 60112: return "#4 Season 2 Solo";
			case 60113: return "#5 Season 2 Solo";
			case 60114: return "#1 Season 2 2v2";
			case 60115: return "#2 Season 2 2v2";
			case 60116: return "#3 Season 2 2v2";
			case 60117: return "#4 Season 2 2v2";
			case 60118: return "#5 Season 2 2v2";
			case 60119: return "#1 Season 2 3v3";
			case 60120: return "#2 Season 2 3v3";
			case 60121: return "#3 Season 2 3v3";
			case 60122: return "#4 Season 2 3v3";
			case 60123: return "#5 Season 2 3v3";
			// 60124 to 60132 break the layout: four regional places, then four world places, then
			// one qualifier title, with no mode split.
			case 60124: return "BPL S1 Regional Champion";
			case 60125: return "BPL S1 Regional #2";
			case 60126: return "BPL S1 Regional #3";
			case 60127: return "BPL S1 Regional #4";
			case 60128: return "BPL S1 World Champion";
			case 60129: return "BPL S1 World #2";
			case 60130: return "BPL S1 World #3";
			case 60131: return "BPL S1 World #4";
			case 60132: return "BPL S1 World Qualifier";
			case 60133: return "The Predicter";
			// 60134 is skipped, so this second set of regional places starts at 60135 and only
			// four are given.
			case 60135: return "BPL S2 Regional Champion";
			case 60136: return "BPL S2 Regional #2";
			case 60137: return "BPL S2 Regional #3";
			case 60138: return "BPL S2 Regional #4";
			// Season 3 resumes the 15-id layout at 60139, after the regional rows, so its offsets
			// are counted from 60139 rather than from the end of Season 2.
			case 60139: return "#1 Season 3 Solo";
			case 60140: return "#2 Season 3 Solo";
			case 60141: return "#3 Season 3 Solo";
			case 60142: return "#4 Season 3 Solo";
			case 60143: return "#5 Season 3 Solo";
			case 60144: return "#1 Season 3 2v2";
			case 60145: return "#2 Season 3 2v2";
			case 60146: return "#3 Season 3 2v2";
			case 60147: return "#4 Season 3 2v2";
			case 60148: return "#5 Season 3 2v2";
			case 60149: return "#1 Season 3 3v3";
			case 60150: return "#2 Season 3 3v3";
			case 60151: return "#3 Season 3 3v3";
			case 60152: return "#4 Season 3 3v3";
			case 60153: return "#5 Season 3 3v3";
			case 60154: return "Bakko Huevos Supreme";
			// Season 4 follows at 60156, leaving 60155 without a case; its last id, 60170, is the
			// highest that returns text.
			case 60156: return "#1 Season 4 Solo";
			case 60157: return "#2 Season 4 Solo";
			case 60158: return "#3 Season 4 Solo";
			case 60159: return "#4 Season 4 Solo";
			case 60160: return "#5 Season 4 Solo";
			case 60161: return "#1 Season 4 2v2";
			case 60162: return "#2 Season 4 2v2";
			case 60163: return "#3 Season 4 2v2";
			case 60164: return "#4 Season 4 2v2";
			case 60165: return "#5 Season 4 2v2";
			case 60166: return "#1 Season 4 3v3";
			case 60167: return "#2 Season 4 3v3";
			case 60168: return "#3 Season 4 3v3";
			case 60169: return "#4 Season 4 3v3";
			case 60170: return "#5 Season 4 3v3";
			// Any id not listed, including negatives, zero and ids above 60170, returns the
			// literal "Unknown" rather than null, so callers must compare against that string to
			// detect a missing id.
			default: return "Unknown";
		}
	}
	
}
