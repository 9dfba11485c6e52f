// The engine's part of the start: builds what the scene holds, sets the Inspector fields and wires
// the dropdowns as the scene does. Every screen's behaviour stays in src/.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using static Champions;

public static class Scene
{
    /// <summary>
    /// Sprites here carry only a name, which is what Show prints for an Image.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// GetChild creates missing children and GetComponent adds a missing component, so a lookup
    /// along any index path yields a component for a non-abstract T. For example,
    /// Find&lt;Text&gt;(main, 1, 0) makes mainPage/1/0 and gives it a Text.
    /// </summary>
    static T Find<T>(GameObject root, params int[] path) where T : Component
    {
        Transform t = root.transform;
        foreach (int i in path) t = t.GetChild(i);
        return t.GetComponent<T>();
    }

    /// <summary>Builds the scene with the app pointed at the stats API at api (scheme and host,
    /// e.g. http://127.0.0.1:5080); null keeps the host named in the code.</summary>
    public static Connection Build(string api)
    {
        // Every script the app uses sits on one object, App, so they can find one another through
        // GetComponent.
        var app = new GameObject("App");
        Connection connection = app.AddComponent<Connection>();
        app.AddComponent<Titles>();
        app.AddComponent<Maps>();
        Champions champions = app.AddComponent<Champions>();
        VideoController videoController = app.AddComponent<VideoController>();
        // The VideoController gets the VideoPlayer on the same App object.
        videoController.video = app.AddComponent<VideoPlayer>();

        connection.mainPage = new GameObject("mainPage");
        connection.playerPage = new GameObject("playerPage");
        connection.championsPage = new GameObject("championsPage");
        connection.loading = new GameObject("loading");
        connection.erroBox = new GameObject("erroBox");
        // The loading and error overlays start hidden.
        connection.loading.SetActive(false);
        connection.erroBox.SetActive(false);
        // GetChild builds children 0 to 15 along this path, and only child 15 at the last level is
        // set inactive.
        connection.championsPage.transform.GetChild(1).GetChild(0).GetChild(15).gameObject.SetActive(false);
        connection.hudAnimator = new GameObject("hud").AddComponent<Animator>();
        // The name field is mainPage/2/0. The Search label at 2/1/0 and the search-type dropdown
        // at 2/2 sit beside it under the same parent.
        connection.playerNameInput = Find<InputField>(connection.mainPage, 2, 0);

        GameObject main = connection.mainPage;
        Find<Text>(main, 1, 0).text = "Players Online";
        Find<Text>(main, 2, 1, 0).text = "Search";
        Find<Text>(main, 3, 0).text = "Champions";
        ((Text)connection.playerNameInput.placeholder).text = "Name...";
        Dropdown language = Find<Dropdown>(main, 0, 2, 1);
        Dropdown searchType = Find<Dropdown>(main, 2, 2);
        Dropdown season = Find<Dropdown>(connection.playerPage, 1, 4, 0);
        connection.languages = new[]
        {
            new Connection.Language { languageID = "EN", languageName = "English", languageSprite = Art("Flags/EN") },
            new Connection.Language { languageID = "PT", languageName = "Português", languageSprite = Art("Flags/PT") },
        };
        // Options are added in the order of languages, so option 0 is English and option 1 is
        // Português. A dropdown index therefore matches an index into languages.
        foreach (Connection.Language l in connection.languages) language.options.Add(new Dropdown.OptionData(l.languageName));
        searchType.options.Add(new Dropdown.OptionData("Name"));
        searchType.options.Add(new Dropdown.OptionData("ID"));
        // This count matches the thirteen season names added below, so the two must be changed
        // together.
        connection.totalSeasons = 13;
        // Seasons are listed newest first, so option 0 is "Battle Season 2" and option 12 is "EA
        // Season 1".
        foreach (string s in new[] { "Battle Season 2", "Battle Season 1", "Season 5", "Season 4", "Season 3", "Season 2", "Season 1",
                                     "Pre-Season", "EA Season 5", "EA Season 4", "EA Season 3", "EA Season 2", "EA Season 1" })
            season.options.Add(new Dropdown.OptionData(s));
        // Each caption is set by hand to option 0, so the screens start out showing the first
        // choice.
        language.captionText.text = language.options[0].text;
        searchType.captionText.text = searchType.options[0].text;
        season.captionText.text = season.options[0].text;
        // The flag image starts as English's sprite, matching option 0 of the language dropdown.
        Find<Image>(main, 0, 2, 0).sprite = connection.languages[0].languageSprite;
        // The handlers take no argument, so the new index passed by onValueChanged is dropped
        // here.
        language.onValueChanged.AddListener(_ => connection.SwitchLanguage());
        searchType.onValueChanged.AddListener(_ => connection.SwitchSearchPlayer());
        season.onValueChanged.AddListener(_ => connection.SwitchSeason());

        connection.costGaugeSprites = new[] { Art("Gauge/25"), Art("Gauge/50"), Art("Gauge/100") };
        connection.rangedSprite = Art("Classes/Ranged");
        connection.meleeSprite = Art("Classes/Melee");
        connection.supportSprite = Art("Classes/Support");
        // These are the five battlerite types. The battlerite arrays passed to Champion below use
        // the values 0 to 4, one for each entry here.
        connection.battleriteTypes = new[]
        {
            new BattleritesType { battleType = "Offense", battleColorHex = "#ff6b6b", battleBorder = Art("Battlerites/Offense") },
            new BattleritesType { battleType = "Defense", battleColorHex = "#6bb5ff", battleBorder = Art("Battlerites/Defense") },
            new BattleritesType { battleType = "Mobility", battleColorHex = "#7dff6b", battleBorder = Art("Battlerites/Mobility") },
            new BattleritesType { battleType = "Utility", battleColorHex = "#ffd36b", battleBorder = Art("Battlerites/Utility") },
            new BattleritesType { battleType = "Control", battleColorHex = "#c36bff", battleBorder = Art("Battlerites/Control") },
        };

        // The prefabs start as bare named objects. Their child trees appear the first time
        // GetChild is called on them.
        connection.championProfilePrefab = new GameObject("ChampionProfile");
        connection.championInfoPrefab = new GameObject("ChampionInfo");
        // Instantiate copies the active flag, so each ChampionInfo copy starts with child 0
        // hidden.
        connection.championInfoPrefab.transform.GetChild(0).gameObject.SetActive(false);
        connection.battleritePrefab = new GameObject("Battlerite");
        connection.teamStatsPrefab = new GameObject("TeamStats");
        connection.sectionTeamPrefab = new GameObject("SectionTeam");
        connection.historyPrefab = new GameObject("History");
        // Children 6 and 8 of the history prefab start as Text showing "0", and every copy made
        // from it starts the same way.
        connection.historyPrefab.transform.GetChild(6).GetComponent<Text>().text = "0";
        connection.historyPrefab.transform.GetChild(8).GetComponent<Text>().text = "0";
        connection.historyChampPrefab = new GameObject("HistoryChampion");

        // One ChampionProfile is added per ID, so championProfileList has three entries, the same
        // count as championDatabase below.
        champions.championsID = new[] { "04", "05", "01" };
        foreach (string id in champions.championsID) connection.championProfileList.Add(new ChampionProfile());
        champions.championDatabase = new[]
        {
            Champion("Jade", ChampionClass.Ranged, "The Gunslinger", 140, 0, 0,
                new[] { SkillType.Projectile, SkillType.Projectile, SkillType.Mobility, SkillType.Projectile, SkillType.Debuff, SkillType.SelfBuff, SkillType.AoE, SkillType.Mobility, SkillType.Projectile },
                new[] { "EX Space", "Ultimate F" },
                new[] { BuffType.Buff, BuffType.Debuff, BuffType.Mix }, new[] { 0, 0, 1, 2, 3 }),
            Champion("Ruh Kaan", ChampionClass.Melee, "The Soul Eater", 200, 6500, 200,
                new[] { SkillType.Melee, SkillType.Cleave, SkillType.Mobility, SkillType.Counter, SkillType.Debuff, SkillType.SelfBuff, SkillType.Channel, SkillType.Mobility, SkillType.AoE },
                new[] { "EX Space", "Ultimate F" },
                new[] { BuffType.Buff, BuffType.Debuff }, new[] { 0, 1, 1, 4 }),
            Champion("Lucie", ChampionClass.Support, "The Alchemist", 130, 2000, 0,
                new[] { SkillType.Projectile, SkillType.Heal, SkillType.Mobility, SkillType.Shield, SkillType.Dispel, SkillType.Buff, SkillType.Wall, SkillType.Heal, SkillType.AoE },
                new[] { "EX Shift+RMB", "Ultimate F" },
                new[] { BuffType.Buff, BuffType.Debuff, BuffType.Mix, BuffType.None }, new[] { 3, 2, 4 }),
        };
        // Only Jade's first skill has a clip. Its length of 3.0 agrees with 90 frames at 30 frames
        // a second.
        champions.championDatabase[0].championSkills[0].skillVideo = new VideoClip { name = "Jade/Skill 1", length = 3.0, frameCount = 90, frameRate = 30 };

        // With no --api argument the endpoints keep the host written in Connection.
        if (api != null)
        {
            // OnHost cuts off the scheme, host and port, as given by
            // GetLeftPart(UriPartial.Authority), then puts api in front with any trailing slash
            // trimmed. The path and query of the endpoint stay as they were.
            connection.playersUrl = OnHost(connection.playersUrl, api);
            connection.teamsUrl = OnHost(connection.teamsUrl, api);
            connection.matchUrl = OnHost(connection.matchUrl, api);
        }
        return connection;
    }

    /// <summary>The endpoint with its scheme and host replaced by api.</summary>
    static string OnHost(string url, string api) => api.TrimEnd('/') + url.Substring(new Uri(url).GetLeftPart(UriPartial.Authority).Length);

    /// <summary>Nine skills (costs and energies of each kind, hotkeys of each length that
    /// SelectSkill sizes), one buff per type and battlerites of the given types.</summary>
    static ChampionDatabase Champion(string name, ChampionClass championClass, string title, int health, int gold, int gems,
        SkillType[] types, string[] extraHotkeys, BuffType[] buffs, int[] battlerites)
    {
        // The first seven hotkeys are fixed and the last two come from the caller. For Jade, slot
        // 8 is "EX Space" and slot 9 is "Ultimate F".
        string[] hotkeys = { "LMB", "RMB", "Space", "Q", "E", "R", "F", extraHotkeys[0], extraHotkeys[1] };
        // Costs and energies are indexed by skill slot, so slot 6 costs 25 and slot 5 gives -5
        // energy.
        int[] costs = { 0, 0, 0, 0, 0, 25, 50, 25, 100 };
        float[] energies = { 4, 8, 0, 10, -5, 0, 0, 0, 0 };
        var c = new ChampionDatabase
        {
            championName = name, championClass = championClass, championTitle = title, health = health, goldPrice = gold, gemPrice = gems,
            championImage = Art(name + "/Image"), championPortrait = Art(name + "/Portrait"),
        };
        // Exactly nine skills are made, so types needs at least nine entries and extraHotkeys at
        // least two, or this throws IndexOutOfRangeException.
        for (int i = 0; i < 9; i++)
        {
            // The skill name also names its three icons, as in "Jade Skill 1 (active)".
            string skill = name + " Skill " + (i + 1);
            c.championSkills.Add(new Skill
            {
                skillName = skill, skillHotkey = hotkeys[i], skillCost = costs[i], skillEnergy = energies[i],
                skillCDR = 2 + i, skillCast = i % 3 * 0.5f, skillType = types[i],
                skillType2 = i == 1 || i == 3 ? SkillType.Debuff : SkillType.None,
                skillType3 = i == 3 ? SkillType.AoE : SkillType.None,
                skillIcon = Art(skill), skillIconActive = Art(skill + " (active)"), skilliconRounded = Art(skill + " (round)"),
            });
        }
        // Buff names use the enum's name, so Lucie's BuffType.None becomes a buff named "Lucie
        // None".
        for (int i = 0; i < buffs.Length; i++)
        {
            string buff = name + " " + buffs[i];
            c.championBuffs.Add(new Buff { buffName = buff, buffType = buffs[i], buffIcon = Art(buff), buffIconActive = Art(buff + " (active)"), bufficonRounded = Art(buff + " (round)") });
        }
        // Battlerites are numbered from 1, as in "Jade Battlerite 1". Each one gets its int from
        // the caller's array as its type.
        for (int i = 0; i < battlerites.Length; i++)
        {
            string battlerite = name + " Battlerite " + (i + 1);
            c.championBattlerites.Add(new Battlerites { battleName = battlerite, battleType = battlerites[i], battleImage = Art(battlerite) });
        }
        return c;
    }
}
