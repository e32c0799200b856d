/*
 * Drives a built scene from text commands. Start registers the scene builders with World, loads
 * the requested scene (or main, if that name is unknown) and runs a first frame. Do splits a line
 * into words, sends the first word to an input, UI or time call, and turns missing or bad
 * arguments into a printed complaint. Key, hold, release and mouse then advance one frame through
 * Step, which adds a second frame when the load counter shows that a scene loaded. Show reads the
 * active objects back as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's and the player's part: registers the scene builders, and runs the start's commands
/// (click, key, hold, release, mouse, axis, type, choose, wait, show) against the world.
/// </summary>
public static class Host
{
    /// <summary>
    /// Seconds of game time given to each World.Frame call made here.
    /// </summary>
    public const float FrameLength = 0.02f;
    /// <summary>
    /// Only the SceneLoaded hook increments this; Step compares it before and after a frame.
    /// </summary>
    static int loads;

    public static void RegisterScenes()
    {
        // Incrementing loads here is how Step finds out that a frame loaded a scene.
        World.SceneLoaded = name => { loads++; Console.WriteLine("scene " + name); };
        World.SceneMissing = name => Console.WriteLine("scene " + name + " isn't built yet");
        // Each scene name is paired with its builder from Scenes.
        World.Register("main", Scenes.Main);
        World.Register("MiniGameMenu", Scenes.MiniGameMenu);
        World.Register("DropBall", Scenes.DropBall);
        World.Register("Extras", Scenes.Extras);
        World.Register("AA", Scenes.AA);
        World.Register("TowerDef", Scenes.TowerDef);
        World.Register("TestScene", Scenes.TestScene);
        World.Register("fighter", Scenes.Fighter);
    }

    public static void Start(string scene)
    {
        // Registration comes first so that HasScene can find the names.
        RegisterScenes();
        // An unknown name prints a notice and falls back to main rather than stopping.
        if (!World.HasScene(scene))
        {
            Console.WriteLine("scene " + scene + " isn't built yet");
            scene = "main";
        }
        World.Load(scene);
        // One frame so the loaded scene's scripts run before the first command is read.
        World.Frame(FrameLength);
    }

    /// <summary>Runs one command line; returns what it prints (show's picture, or a complaint).</summary>
    public static string Do(string line)
    {
        List<string> words = Split(line);
        // Blank lines and lines whose first word starts with # print nothing, e.g. "# note" gives
        // "".
        if (words.Count == 0 || words[0].StartsWith("#")) return "";
        string verb = words[0];
        try
        {
            switch (verb)
            {
                case "click": return Click(words[1], words[2]);
                // Key names ignore case; see Key.
                case "key": Input.Tap(Key(words[1])); break;
                case "hold": Input.Hold(Key(words[1])); break;
                case "release": Input.Release(Key(words[1])); break;
                // The number is an offset from Mouse0, so "mouse 1" taps Mouse1.
                case "mouse": Input.Tap(KeyCode.Mouse0 + int.Parse(words[1])); break;
                // Returns without a frame, so the axis value is read by whatever frame runs next.
                case "axis": Input.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture)); return "";
                // The words after the field name are joined with single spaces, so "type F a  b"
                // types "a b"; quoting keeps the spaces, as in "a  b".
                case "type": return TypeText(words[1], string.Join(" ", words.GetRange(2, words.Count - 2)));
                case "choose": return Choose(words[1], int.Parse(words[2]));
                // Invariant culture, so "0.5" parses with a point whatever the machine's locale.
                case "wait": World.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return "";
                case "show": return Show();
                default: return "unknown command: " + verb + "\n";
            }
        }
        catch (ArgumentOutOfRangeException)
        {
            return "missing words: " + line + "\n";
        }
        catch (ArgumentException)
        {
            // Enum.Parse in Key throws this for an unknown key name.
            return "no such key: " + line + "\n";
        }
        catch (FormatException)
        {
            return "not a number: " + line + "\n";
        }
        // Only key, hold, release and mouse get here; every other command has already returned.
        Step();
        return "";
    }

    /// <summary>One frame; a scene that it loaded gets one frame more, so that its scripts have started when the player looks.</summary>
    public static void Step()
    {
        int before = loads;
        World.Frame(FrameLength);
        // E.g. loads 3 before the frame and 4 after: a second frame runs.
        if (loads != before) World.Frame(FrameLength);
    }

    /// <summary>
    /// Double quotes switch whitespace into part of the word and are themselves dropped; "" still
    /// yields an empty word because it creates the builder. An unclosed quote runs to the end of
    /// the line. Example: click "Back Button" Go gives click, Back Button, Go.
    /// </summary>
    static List<string> Split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = null;
        bool quoted = false;
        foreach (char ch in line.Trim())
        {
            if (ch == '"') { quoted = !quoted; if (word == null) word = new StringBuilder(); continue; }
            if (char.IsWhiteSpace(ch) && !quoted)
            {
                if (word != null) words.Add(word.ToString());
                word = null;
                continue;
            }
            if (word == null) word = new StringBuilder();
            word.Append(ch);
        }
        if (word != null) words.Add(word.ToString());
        return words;
    }

    static KeyCode Key(string name)
    {
        // mouse0 and mouse1 are matched by hand, ignoring case; other names go to Enum.Parse, also
        // ignoring case.
        if (name.ToLowerInvariant() == "mouse0") return KeyCode.Mouse0;
        if (name.ToLowerInvariant() == "mouse1") return KeyCode.Mouse1;
        return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
    }

    /// <summary>A UI button: calls the public method on a behaviour of the active object of that name, then runs a frame.</summary>
    static string Click(string objectName, string method)
    {
        // GameObject.Find finds only active objects, so a button inside a hidden panel can't be
        // clicked.
        GameObject go = GameObject.Find(objectName);
        if (go == null) return "no active object named " + objectName + "\n";
        foreach (Component c in go.GetComponents())
        {
            // Only a public instance method taking no arguments matches; the first MonoBehaviour
            // that has one is invoked and later components are skipped.
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
            if (m == null || !(c is MonoBehaviour)) continue;
            try
            {
                m.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception inside the called method is printed with its type and message, and
                // the frame still runs.
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            Step();
            return "";
        }
        return objectName + " has no button " + method + "\n";
    }

    static string TypeText(string objectName, string text)
    {
        GameObject go = GameObject.Find(objectName);
        TMP_InputField field = go == null ? null : go.GetComponent<TMP_InputField>();
        if (field == null) return "no input field named " + objectName + "\n";
        // Characters go to the field one at a time, in order; no frame runs.
        foreach (char ch in text) field.Type(ch);
        return "";
    }

    static string Choose(string objectName, int option)
    {
        GameObject go = GameObject.Find(objectName);
        TMP_Dropdown dropdown = go == null ? null : go.GetComponent<TMP_Dropdown>();
        if (dropdown == null) return "no dropdown named " + objectName + "\n";
        // Set directly, with no range check and no frame.
        dropdown.value = option;
        return "";
    }

    /// <summary>What a player would see: the scene, time scale and cursor, then each active object and the values it shows.</summary>
    public static string Show()
    {
        StringBuilder s = new StringBuilder();
        s.AppendLine(string.Format(CultureInfo.InvariantCulture, "scene {0}  time scale {1}  cursor {2} {3}",
            World.SceneName, Time.timeScale, Cursor.visible ? "visible" : "hidden", Cursor.lockState));
        foreach (GameObject go in World.Objects)
        {
            // Skips objects that are inactive themselves or under an inactive parent.
            if (!go.activeInHierarchy) continue;
            s.Append(string.Format(CultureInfo.InvariantCulture, "{0}{1} at {2} facing {3:0}",
                go.name, go.tag == "Untagged" ? "" : " [" + go.tag + "]", go.transform.position, go.transform.eulerAngles.y));
            foreach (Component c in go.GetComponents())
            {
                // Newlines become " / " so each object stays on one output line.
                if (c is Text) s.Append(" | text: " + ((Text)c).text.Replace("\n", " / "));
                if (c is TextMeshProUGUI) s.Append(" | text: " + ((TextMeshProUGUI)c).text.Replace("\n", " / "));
                if (c is TMP_InputField) s.Append(" | input: " + ((TMP_InputField)c).text);
                if (c is TMP_Dropdown) s.Append(" | dropdown: " + ((TMP_Dropdown)c).value);
                if (c is Slider) s.Append(string.Format(CultureInfo.InvariantCulture, " | slider: {0:0.##} / {1:0.##}", ((Slider)c).value, ((Slider)c).maxValue));
                if (c is Light) s.Append(string.Format(CultureInfo.InvariantCulture, " | light: {0:0.##}", ((Light)c).intensity));
                // An empty state or bool list adds nothing.
                if (c is Animator && ((Animator)c).CurrentState != "") s.Append(" | playing: " + ((Animator)c).CurrentState);
                if (c is Animator && ((Animator)c).BoolsOn != "") s.Append(" | set: " + ((Animator)c).BoolsOn);
            }
            s.AppendLine();
        }
        return s.ToString();
    }
}
