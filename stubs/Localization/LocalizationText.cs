// Replacement for the third-party localization script the app calls. The table is
// Resources/Localization.txt: tab-separated, a header "key<TAB>EN<TAB>PT", then one key a line.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalizationText
{
    static string[] languages;
    static Dictionary<string, string[]> table;
    static int current = 1;

    public static void SetLanguage(string languageID)
    {
        Load();
        int column = Array.IndexOf(languages, languageID);
        if (column > 0)
        {
            current = column;
        }
    }

    /// <summary>
    /// The cell of the current language; the key itself when the cell is empty or the key is not in
    /// the table.
    /// </summary>
    public static string GetText(string key)
    {
        Load();
        if (key != null && table.TryGetValue(key, out string[] cells) && current < cells.Length && cells[current].Length > 0)
        {
            return cells[current];
        }
        return key;
    }

    static void Load()
    {
        if (table != null)
        {
            return;
        }
        string[] lines = Resources.Load<TextAsset>("Localization").text.Replace("\r", "").Split('\n');
        languages = lines[0].Split('\t');
        table = new Dictionary<string, string[]>();
        for (int i = 1; i < lines.Length; i++)
        {
            string[] cells = lines[i].Split('\t');
            if (cells[0].Length > 0)
            {
                table[cells[0]] = cells;
            }
        }
    }
}
