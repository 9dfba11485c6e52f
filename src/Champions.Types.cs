/*
 * Declares the data types behind each champion: enums that classify champions, skills, buffs and
 * sound categories, and serializable classes that hold a champion's stats, prices, art, skills,
 * buffs, sounds and battlerites. Nesting them in the partial Champions MonoBehaviour lets Unity
 * show and save fields of these types in the Inspector. The classes hold fields only, with no
 * logic or validation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using System.Collections.Generic;

public partial class Champions : MonoBehaviour
{
    /// <summary>
    /// Each enum here starts with None, which as the zero value is what an unset field of that type
    /// holds.
    /// </summary>
    public enum ChampionClass
{
        None,
        Ranged,
        Support,
        Melee,
    };

    public enum SkillType
    {
        None,
        Projectile,
        Heal,
        Shield,
        AoE,
        Dispel,
        Mobility,
        Melee,
        Counter,
        Channel,
        Cloak,
        Block,
        Wall,
        SelfBuff,
        Buff,
        Debuff,
        Cleave,
        Reflect,
        Summon,
    };

    public enum BuffType
    {
        None,
        Buff,
        Debuff,
        Mix,
    }
    
    public enum CategorySound
{
        None,
        Character_Select,
        Greeting,
        Intro,
        Kill,
        Shoutout,
        Taunt,
        Death,
        Ultimate_Ready,
        Round_Won,
        Game_Won,
        Basic_Attack,
        Heavy_Attack,
        Wound,
        Heavy_Wound,
    }

	#region Class Profiles

    /// <summary>
    /// Short champion record with a name, class, title and two images.
    /// </summary>
    [System.Serializable]
    public class Champion
    {		
        public string 	championName;	
        public ChampionClass 	championClass;	
        public string 	championTitle;
        public Sprite 	championImage;	
        public Sprite 	championPortrait;
    }

	/// <summary>
	/// Per-player record for a champion; the win rate is stored next to the win and loss counts,
	/// and nothing here derives it from them.
	/// </summary>
	[System.Serializable]
	public class ChampionProfile
	{
		public string 	championName;
		public Sprite 	championSprite;
		public string		championID;
		public int		championLevel;
		public int		championWin;
		public int		championLoss;
		public float	championRateWin;
	}

    /// <summary>
    /// Full catalogue entry for a champion, which adds health, gold and gem prices and a
    /// recommended flag to the basic champion fields.
    /// </summary>
    [System.Serializable]
    public class ChampionDatabase
    {
        public string championName;
        public ChampionClass championClass;
        public bool recomended;
        public int health;
        public int goldPrice;
        public int gemPrice;
        public string 	championTitle;
        public Sprite 	championImage;
        public Sprite 	championPortrait;
        /// <summary>
        /// These lists start empty rather than null when an entry is constructed in code.
        /// </summary>
        public List<Skill>			championSkills = new List<Skill>();
		public List<Buff>			championBuffs = new List<Buff>();
		public List<Sound>			championSounds = new List<Sound>();
		public List<Battlerites>	championBattlerites = new List<Battlerites>();
	}

    [System.Serializable]
    public class Skill
    {
        public string 				skillName;
        public Sprite 				skilliconRounded;
        public Sprite 				skillIcon;
		public Sprite 				skillIconActive;
		public VideoClip			skillVideo;
        public int 					skillCost;
        public SkillType 			skillType;
        /// <summary>
        /// A skill can carry up to three types; unused slots stay at None.
        /// </summary>
        public SkillType 			skillType2;
        public SkillType 			skillType3;
        public string 				skillHotkey;
        public float 				skillCDR;
        public float 				skillEnergy;
        public float 				skillCast;
        public string 				skillEffect;
        public float 				skillEffectDuring;
        public bool 				skillEffectIsTime;
        /// <summary>
        /// The second effect slot mirrors the first with its own name, duration and flag.
        /// </summary>
        public string 				skillEffect2;
        public float 				skillEffectDuring2;
        public bool 				skillEffectIsTime2;
    }

	[System.Serializable]
	public class Buff
	{
		public string 	buffName;
		public Sprite 	bufficonRounded;
		public Sprite 	buffIcon;
		public Sprite 	buffIconActive;
		public BuffType buffType;
	}

	[System.Serializable]
	public class Sound
	{
		public string		soundName;
		public AudioClip	soundItem;
		public string		soundType;
	}

	[System.Serializable]
	public class Battlerites
	{
		public string battleName;
		public Sprite	battleImage;
		public int		battleType;
	}

	/// <summary>
	/// Display data for each battlerite type: a border sprite and a colour kept as a hex string.
	/// </summary>
	[System.Serializable]
	public class BattleritesType
	{
		public string battleType;
		public Sprite	battleBorder;
		public string	battleColorHex;
	}

	#endregion
}
