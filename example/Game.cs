// Plays Unity's part: loads a scene's objects, steps frames with keys held, presses buttons and
// reports the player's collisions, one line of standard input at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Stands between standard input and the game's scripts: Run parses one command, forwards it by
/// reflection to every script in scripts, then loads any scene a script asked for.
/// </summary>
public class Game
{
    public int scene;
    /// <summary>
    /// Holds the current scene's scripts in the order they receive each call; Load empties and
    /// refills it.
    /// </summary>
    public List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// These level objects are set only when a level scene loads, and they are kept while menu
    /// scenes run; State reads them only when scene is 2 or more.
    /// </summary>
    public move player;
    public stickrotate stick;
    public Text time;
    public Text youwon;
    public GameObject replaybutton;
    public GameObject menubutton;
    public GameObject HidenScene;

    public static void Main()
    {
        var game = new Game();
        Console.WriteLine(game.State());
        string line;
        // hasQuit is tested before each read, so no command after the one that quit gets run.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Console.WriteLine(game.Run(line));
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                // An empty line, a missing argument, a count that is not a number or an unknown
                // key name ends up here instead of ending the loop.
                Console.WriteLine("usage: frames N KEY... | click METHOD | touch TAG");
            }
        }
    }

    public Game()
    {
        Load(0);
    }

    /// <summary>
    /// For example, "click ToA" calls a public ToA on each script that has one, and "touch Finish"
    /// passes a new object tagged Finish to each non-public OnCollisionEnter2D.
    /// </summary>
    public string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "frames":
                // The key names are parsed lazily, inside the UnionWith in Frames, so a bad name
                // throws before any frame runs.
                Frames(int.Parse(words[1]), words.Skip(2).Select(Enum.Parse<KeyCode>));
                break;
            case "click":
                Send(words[1], BindingFlags.Public);
                break;
            case "touch":
                Send("OnCollisionEnter2D", BindingFlags.NonPublic, new Collision2D(new GameObject { tag = words[1] }));
                break;
            default:
                throw new FormatException();
        }
        // LoadScene only records the index, so the whole command runs against the old scene's
        // scripts and the switch happens here, once.
        if (SceneManager.sceneToLoad is int next)
        {
            // Cleared first so the next command does not load the scene again.
            SceneManager.sceneToLoad = null;
            Load(next);
        }
        return State();
    }

    /// <summary>
    /// Scenes 0 and 1 get one script each, and any other index builds a fresh level; Time.timeScale
    /// is left as it was.
    /// </summary>
    void Load(int index)
    {
        scene = index;
        scripts.Clear();
        if (index == 0)
        {
            scripts.Add(new StartGame());
        }
        else if (index == 1)
        {
            scripts.Add(new ChangeScene());
        }
        else
        {
            player = new move();
            stick = new stickrotate();
            var level = new score();
            time = new Text();
            youwon = new Text();
            replaybutton = new GameObject();
            menubutton = new GameObject();
            HidenScene = new GameObject();
            foreach (var (name, value) in new (string, object)[] { ("time", time), ("youwon", youwon), ("replaybutton", replaybutton), ("menubutton", menubutton), ("HidenScene", HidenScene) })
            {
                (value as GameObject)?.SetActive(false);
                // Hands each object to the level script's private field of the same name. The two
                // Texts are not GameObjects, so only the three button objects start hidden.
                typeof(score).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(level, value);
            }
            // Each frame, Update goes to the player first, then the level script, then the stick.
            scripts.AddRange(new MonoBehaviour[] { player, level, stick });
        }
    }

    void Frames(int count, IEnumerable<KeyCode> keys)
    {
        // The keys count as held for every frame of this command and are released after it, so
        // none carries over to the next command.
        Input.keysHeld.UnionWith(keys);
        for (int i = 0; i < count; i++)
        {
            // At timeScale 1 a frame lasts 1/60 s, so 60 frames make one second; once a script
            // sets timeScale to 0, later frames get 0.
            Time.deltaTime = Time.timeScale / 60f;
            Send("Update", BindingFlags.NonPublic);
        }
        Input.keysHeld.Clear();
    }

    void Send(string method, BindingFlags access, params object[] args)
    {
        foreach (var script in scripts)
        {
            // Scripts without a matching method are skipped. The access flag stops a public method
            // from answering an Update or collision call, and stops a non-public one from
            // answering a click.
            script.GetType().GetMethod(method, access | BindingFlags.Instance)?.Invoke(script, args);
        }
    }

    public string State()
    {
        var state = "scene " + scene + ", timeScale " + Time.timeScale;
        if (scene >= 2)
        {
            // Newlines in the win text are escaped to keep the state on one line; buttons lists
            // only the objects that are active.
            state += ", x " + player.transform.position.x + ", stick z " + stick.transform.eulerAngles.z
                + ", time \"" + time.text + "\", youwon \"" + youwon.text.Replace("\n", "\\n") + "\", buttons:"
                + (replaybutton.activeSelf ? " replay" : "") + (menubutton.activeSelf ? " menu" : "") + (HidenScene.activeSelf ? " hidden" : "");
        }
        return Application.hasQuit ? state + ", quit" : state;
    }
}
