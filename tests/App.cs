using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using StatsApi;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The scene as the example builds it, pointed at the API stand-in started on a free loopback port
/// with tests/data.json, and started by the frame loop.
/// </summary>
public sealed class App : IDisposable
{
    public static readonly Color Green = new Color32(102, 187, 106, 255);
    public static readonly Color Orange = new Color32(210, 133, 19, 255);
    public static readonly Color Red = new Color32(244, 67, 54, 255);
    public static readonly Color Active = new Color32(211, 253, 253, 255);
    public static readonly Color Inactive = new Color32(97, 169, 225, 255);

    readonly StatsApiServer server;
    readonly string ownPrefs;
    public readonly Connection connection;

    /// <summary>
    /// With no prefs path a temporary file is made and deleted on Dispose; a given path is left to
    /// the caller, so a second App can read what the first saved. With serverUp false nothing
    /// listens on the port, so the scene's requests fail.
    /// </summary>
    public App(string prefs = null, bool serverUp = true)
    {
        int port = FreePort();
        if (serverUp)
        {
            server = new StatsApiServer(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")), port);
            server.Start();
        }
        FrameLoop.Reset();
        ownPrefs = prefs == null ? Path.GetTempFileName() : null;
        PlayerPrefs.filePath = prefs ?? ownPrefs;
        LocalizationText.SetLanguage("EN");
        connection = Scene.Build("http://127.0.0.1:" + port);
        // Lets Start run and the first requests and coroutines finish before the constructor
        // returns.
        FrameLoop.RunUntilIdle();
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public void Dispose()
    {
        server?.Dispose();
        if (ownPrefs != null) File.Delete(ownPrefs);
    }

    /// <summary>Runs the action as a scene button does, then frames until no coroutine waits.</summary>
    public App Do(Action<Connection> action)
    {
        action(connection);
        FrameLoop.RunUntilIdle();
        return this;
    }

    public App Search(string name) => Do(c => { c.playerNameInput.text = name; c.PlayerSearch(); });

    public Transform At(GameObject root, params int[] path)
    {
        Transform t = root.transform;
        foreach (int i in path) t = t.GetChild(i);
        return t;
    }

    public Text Text(GameObject root, params int[] path) => At(root, path).GetComponent<Text>();
    public Image Image(GameObject root, params int[] path) => At(root, path).GetComponent<Image>();
    public Button Button(GameObject root, params int[] path) => At(root, path).GetComponent<Button>();
    public Dropdown Dropdown(GameObject root, params int[] path) => At(root, path).GetComponent<Dropdown>();

    public GameObject Main => connection.mainPage;
    public GameObject Player => connection.playerPage;
    public GameObject Champions => connection.championsPage;
    public Animator Hud => connection.hudAnimator;
}
