// The start: does the engine's part. Builds the scene, runs the frame loop and reads one user
// action a line from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set once in Main and read by Find, Act and ShowAnimator, so every command works on the one
    /// scene built at startup.
    /// </summary>
    static Connection connection;

    public static void Main(string[] args)
    {
        int api = Array.IndexOf(args, "--api");
        connection = Scene.Build(api >= 0 && api + 1 < args.Length ? args[api + 1] : null);
        // Frames run once after the scene is built and again after each action that does not
        // throw, so each command sees the screen the previous one left.
        FrameLoop.RunUntilIdle();
        string line;
        // Input ends on a quit request from the app, at the end of standard input, or at a line
        // reading "quit".
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without being echoed.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // Echoing each command before its output keeps the transcript readable as command and
            // result pairs.
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            try
            {
                Act(line);
                FrameLoop.RunUntilIdle();
            }
            catch (Exception e)
            {
                // A failing command is reported and the loop goes on, but the frames after it are
                // not run. Errors thrown inside a Connection method come through MethodInfo.Invoke
                // wrapped in TargetInvocationException, so the inner exception's message is
                // printed instead.
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
        }
    }

    /// <summary>A root name then child indices, e.g. playerPage/0/5.</summary>
    static GameObject Find(string path)
    {
        // For "playerPage/0/5" the root is playerPage, then its child 0, then that child's child
        // 5.
        string[] parts = path.Split('/');
        var roots = new Dictionary<string, GameObject>
        {
            ["mainPage"] = connection.mainPage, ["playerPage"] = connection.playerPage, ["championsPage"] = connection.championsPage,
            ["loading"] = connection.loading, ["erroBox"] = connection.erroBox,
        };
        // An unknown root name throws KeyNotFoundException, which Main prints as an error.
        Transform t = roots[parts[0]].transform;
        // A part that is not a number throws FormatException. Because GetChild creates missing
        // children, an index that is too large makes a new object instead of failing.
        foreach (string i in parts.Skip(1)) t = t.GetChild(int.Parse(i));
        return t.gameObject;
    }

    static void Act(string line)
    {
        // Splitting into at most two words keeps the spaces in the argument, so "type John Smith"
        // enters the whole name.
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "type":
                // "type" with no text clears the field.
                connection.playerNameInput.text = rest ?? "";
                return;
            case "choose":
                // For "choose mainPage/2/2 1" the dropdown at mainPage/2/2 is set to option 1. A
                // missing index throws IndexOutOfRangeException.
                string[] choice = rest.Split(' ');
                Find(choice[0]).GetComponent<Dropdown>().value = int.Parse(choice[1]);
                return;
            case "click":
                Button button = Find(rest).GetComponent<Button>();
                // Click is refused unless the button is both interactable and enabled, which is
                // the same test Show uses for "(not interactable)".
                if (button.interactable && button.enabled) button.onClick.Invoke();
                else Console.WriteLine("(not interactable)");
                return;
            case "key":
                Input.Press(Enum.Parse<KeyCode>(rest));
                return;
            case "wait":
                // The invariant culture makes "0.5" parse the same on every machine.
                FrameLoop.Run(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                return;
            case "show":
                if (rest == null) ShowAnimator();
                else Show(Find(rest).transform, rest);
                return;
        }
        // Any other word is taken as the name of a public instance method on Connection, such as
        // "SwitchSeason".
        MethodInfo method = typeof(Connection).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance)
            ?? throw new ArgumentException("unknown action " + words[0]);
        ParameterInfo[] parameters = method.GetParameters();
        // A value is built only for the first parameter. It is parsed as an int when that
        // parameter is an int, and passed as the raw text otherwise, which is null when no
        // argument was given.
        object[] values = parameters.Length == 0 ? null
            : new[] { parameters[0].ParameterType == typeof(int) ? (object)int.Parse(rest) : rest };
        method.Invoke(connection, values);
    }

    static void ShowAnimator()
    {
        Animator hud = connection.hudAnimator;
        Console.WriteLine("trigger: " + hud.lastTrigger);
        Console.WriteLine(string.Join(" ", hud.parameters.Select(p => p.Key + "=" + p.Value)));
    }

    /// <summary>
    /// White is left out, so the output names only colours that differ from the default.
    /// </summary>
    static string Colour(Color c) => c.Equals(Color.white) ? "" : " colour " + c;

    /// <summary>Each Text, InputField, Dropdown caption, Image sprite and Button under t.</summary>
    static void Show(Transform t, string path)
    {
        var parts = new List<string>();
        // Children created by GetChild are named after their index, so a name starting with a
        // digit is one of those made-up names and gets no [name] tag.
        if (t.gameObject.name.Length > 0 && !char.IsDigit(t.gameObject.name[0])) parts.Add("[" + t.gameObject.name + "]");
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            switch (c)
            {
                case Text text: parts.Add("Text \"" + text.text + "\"" + Colour(text.color)); break;
                case InputField field: parts.Add("InputField \"" + field.text + "\""); break;
                case Dropdown dropdown: parts.Add("Dropdown " + dropdown.value + " \"" + dropdown.captionText.text + "\""); break;
                case Image image: parts.Add("Image " + (image.sprite == null ? "(none)" : image.sprite.name) + Colour(image.color) + (image.enabled ? "" : " (disabled)")); break;
                case Button b: parts.Add("Button" + (b.interactable && b.enabled ? "" : " (not interactable)")); break;
                case Outline outline: parts.Add("Outline" + Colour(outline.effectColor)); break;
            }
        }
        // An object with nothing to show prints no line, but its children are still visited. The
        // printed path is the index path that click, choose and show accept.
        if (parts.Count > 0) Console.WriteLine(path + ": " + string.Join(" | ", parts) + (t.gameObject.activeInHierarchy ? "" : " (inactive)"));
        // Each child's path adds its index, so a child of mainPage/2 is printed as mainPage/2/0,
        // mainPage/2/1 and so on.
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), path + "/" + i);
    }
}
