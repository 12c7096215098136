/*
 * Runs the game without a player: Start resets EngineHost, can point PlayerPrefs at a file,
 * registers the scenes, loads "Grage" and runs 0.1 s of frames. Execute turns one text line into
 * an input action and then steps one frame; the exceptions are wait, show, blank and unknown
 * lines. Run feeds lines to Execute until the input ends or a line reads "quit", writes an
 * "error:" line for each command that throws, and saves PlayerPrefs at the end. Find and Show both
 * look only at active objects whose world x scale is not zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the game: registers the scenes and prefabs, runs frames at 30 per second
/// and turns one command a line into what a player does.
/// </summary>
public static class Host
{
    /// <summary>
    /// 30 frames per second; every wait and step moves time in these units.
    /// </summary>
    public const float FrameTime = 1f / 30f;

    public static void Start(bool editor, string prefsFile)
    {
        EngineHost.Reset();
        EngineHost.SetEditor(editor);
        if (prefsFile != null)
        {
            PlayerPrefs.SetFile(prefsFile);
        }
        Scenes.Register();
        Application.LoadLevel("Grage");
        Wait(0.1f);
    }

    public static void Wait(float seconds)
    {
        // Wait(0.1) is round(0.1 / 0.0333) = 3 frames; Math.Max makes even 0 or a tiny wait run
        // one frame.
        int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
        for (int i = 0; i < frames; i++)
        {
            EngineHost.Step(FrameTime);
        }
    }

    /// <summary>Runs one command line and returns what it prints.</summary>
    public static string Execute(string line)
    {
        // Runs of spaces are collapsed, so "click  Play" works the same as "click Play".
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return string.Empty;
        }
        // With a single word, arg is null, and a command that needs it throws; Run then reports
        // the exception.
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "load": Application.LoadLevel(arg); break;
            // wait has already stepped, so it returns before the extra frame below.
            case "wait": Wait(Number(arg)); return string.Empty;
            case "click": Find(arg).GetComponent<Button>().onClick.Invoke(); break;
            case "press":
                // Every pointer-down handler on the object is called, with an event that has no
                // event system.
                foreach (var h in Find(arg).GetComponents<IPointerDownHandler>()) h.OnPointerDown(new PointerEventData(null));
                break;
            case "release":
                foreach (var h in Find(arg).GetComponents<IPointerUpHandler>()) h.OnPointerUp(new PointerEventData(null));
                break;
            case "key":
                // The key name is parsed ignoring case; any third word other than "down" releases
                // the key.
                EngineHost.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true), words[2] == "down");
                break;
            case "axis": EngineHost.SetAxis(arg, Number(words[2])); break;
            case "tilt": EngineHost.SetAcceleration(new Vector3(Number(arg), 0, 0)); break;
            case "swipe": Swipe(arg); break;
            case "drag": Find(arg).GetComponent<EnhancedUI.EnhancedScroller.EnhancedScroller>().Drag((int)Number(words[2])); break;
            case "touch": Contact(arg, true); break;
            case "leave": Contact(arg, false); break;
            // "on" with an optional object name sets the ground; any other word clears it.
            case "ground": Ground(arg == "on", words.Length > 2 ? words[2] : null); break;
            case "slide": Find(arg).GetComponent<Slider>().value = Number(words[2]); break;
            case "speed":
                var car = InGame.single.GetCarInput();
                car.Rigid.velocity = car.transform.forward * Number(arg);
                break;
            case "show": return Show();
            // An unknown command returns its message without stepping a frame.
            default: return "unknown command: " + words[0] + "\n";
        }
        // Each acting command is followed by one frame, so its effect shows before the next line.
        EngineHost.Step(FrameTime);
        return string.Empty;
    }

    static float Number(string s)
    {
        // The invariant culture makes "0.5" parse the same way whatever the machine's locale.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The shown object of that name, or of that path of names ("level3/Join"); the last one made
    /// wins, as the newest panel is on top.
    /// </summary>
    public static GameObject Find(string name)
    {
        var path = name.Split('/');
        // Matching starts from the path's last name and walks up through the parents.
        var found = Shown<Transform>().LastOrDefault(t => IsAt(t, path, path.Length - 1));
        if (found == null)
        {
            throw new ArgumentException("no active object named " + name);
        }
        return found.gameObject;
    }

    static bool IsAt(Transform t, string[] path, int i)
    {
        // Stopping at i == 0 lets a path start anywhere in the hierarchy, not only at a root
        // object.
        return t != null && t.name == path[i] && (i == 0 || IsAt(t.parent, path, i - 1));
    }

    /// <summary>Active objects a player can see: UI tweens hide panels by scaling them to 0.</summary>
    static IEnumerable<T> Shown<T>() where T : Component
    {
        // FindObjectsOfType returns only active objects; the scale check also drops the ones a
        // tween has hidden.
        return UnityEngine.Object.FindObjectsOfType<T>().Where(c => c.transform.lossyScale.x != 0);
    }

    static void Swipe(string direction)
    {
        // Any word other than up, down or left swipes right; each swipe moves 200 pixels.
        var delta = direction == "up" ? new Vector2(0, 200) : direction == "down" ? new Vector2(0, -200)
            : direction == "left" ? new Vector2(-200, 0) : new Vector2(200, 0);
        var start = new Vector2(400, 400);
        // A swipe is a Began touch, one frame, then an Ended touch at start plus delta and one
        // more frame; "left" ends at (200, 400).
        EngineHost.SetTouches(new[] { new Touch { fingerId = 1, phase = TouchPhase.Began, position = start } });
        EngineHost.Step(FrameTime);
        EngineHost.SetTouches(new[] { new Touch { fingerId = 1, phase = TouchPhase.Ended, position = new Vector2(start.x + delta.x, start.y + delta.y) } });
        EngineHost.Step(FrameTime);
        // Clearing the touches keeps the ended touch from being read again in later frames.
        EngineHost.SetTouches(new Touch[0]);
    }

    /// <summary>The car's body meets the named object's collider: a trigger or a collision, as that collider is.</summary>
    static void Contact(string name, bool enter)
    {
        // The wheel colliders are also on the CarCollider layer, so they are left out to reach the
        // body box.
        var body = InGame.single.GetCarInput().GetComponentsInChildren<Collider>()
            .First(c => !(c is WheelCollider) && LayerMask.LayerToName(c.gameObject.layer) == "CarCollider");
        // Every collider on the named object gets the contact, trigger or not.
        foreach (var other in Find(name).GetComponents<Collider>())
        {
            EngineHost.Contact(body, other, enter);
        }
    }

    /// <summary>The car's wheels touch the named ground, or the first one, or nothing.</summary>
    static void Ground(bool on, string name)
    {
        // "off" clears the ground; a name picks that object's collider; otherwise the first Ground
        // found is used.
        var ground = !on ? null : name != null ? Find(name).GetComponent<Collider>()
            : UnityEngine.Object.FindObjectsOfType<global::Ground>().First().GetComponent<Collider>();
        foreach (var wheel in InGame.single.GetCarInput().GetVehicleController().Wheels)
        {
            EngineHost.SetWheelGround(wheel.Collider, ground);
        }
    }

    /// <summary>Active texts with their object names, active panels, coins, the chosen car and level.</summary>
    public static string Show()
    {
        var text = new StringBuilder();
        text.AppendLine("scene: " + Application.loadedLevelName);
        // Disabled texts and empty texts are skipped.
        foreach (var t in Shown<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text)))
        {
            text.AppendLine("  " + t.name + ": " + t.text.Replace("\n", " "));
        }
        var panels = Shown<Transform>().Where(t => t.name.EndsWith("Panel")).Select(t => t.name);
        text.AppendLine("panels: " + string.Join(", ", panels));
        var camera = UnityEngine.Object.FindObjectsOfType<SmoothFollow>().FirstOrDefault();
        if (camera != null)
        {
            // The camera line shows the name of the follow camera's current preset.
            text.AppendLine("camera: " + camera.pointList[camera.nowIndex].name);
        }
        var user = Main.Sington().GetUserData();
        text.AppendLine("coins: " + user.coin + "  car: " + Main.Sington().nowCar + "  level: " + Main.Sington().nowLevel);
        return text.ToString();
    }

    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        // The line is trimmed before the comparison, so " quit " also ends the loop.
        while ((line = input.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                output.Write(Execute(line));
            }
            catch (Exception e)
            {
                output.WriteLine("error: " + e.Message);
            }
        }
        // Saving after the loop keeps the prefs written by every command, including those that
        // threw.
        PlayerPrefs.Save();
    }
}
