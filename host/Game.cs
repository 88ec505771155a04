// The Unity player's part: it starts the game in "Menu", runs frames at a fixed step and turns typed
// lines into what a player does.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Keeps no state of its own. A click or touch that finds its objects runs one frame, a swipe runs
/// four, and axis only sets a value that takes effect on the next frame run by any command.
/// </summary>
public static class Game
{
    /// <summary>Seconds of one frame.</summary>
    public const float FrameTime = 0.05f;

    public static void Start()
    {
        // Reset runs first, and Register runs before LoadScene, which asks for a scene by the name
        // Register gave it.
        Engine.Reset();
        Scenes.Register();
        // Saved prefs are read before the first scene is built.
        PlayerPrefs.Load();
        Engine.LoadScene("Menu");
        // One frame right after the load, so the Menu scene has stepped before the first command
        // is read.
        Frame();
    }

    /// <summary>One frame; when it loads a scene, one more, so the new scene has started.</summary>
    static void Frame()
    {
        // sceneLoads is read before the step and compared after it. A step that loads a scene gets
        // exactly one more step, and a load during that second step gets no third.
        int loads = Engine.sceneLoads;
        Engine.Step(FrameTime);
        if (Engine.sceneLoads != loads) Engine.Step(FrameTime);
    }

    public static void Wait(float seconds)
    {
        // Seconds become a whole count of frames by rounding: 0.12 gives 2.4, so 2 frames.
        // Anything under 0.025, or negative, runs none.
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
    }

    /// <summary>Runs one typed command; false once the player has quit.</summary>
    public static bool Run(string line)
    {
        // Empty words are dropped, so arg is the rest rejoined with single spaces: "click  Play
        // Button" gives arg "Play Button".
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        // With a single word, arg is null. Click and Show then look up an empty name, and "wait"
        // alone makes float.Parse throw ArgumentNullException, an ArgumentException caught below.
        string arg = w.Length > 1 ? string.Join(" ", w, 1, w.Length - 1) : null;
        try
        {
            if (!Command(w, arg)) return false;
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Only parse and argument errors are reported and skipped; any other exception leaves
            // Run.
            Console.WriteLine("[host] can't read: " + line);
        }
        // A command can also end the loop by setting Application.isQuitting.
        return !Application.isQuitting;
    }

    static bool Command(string[] w, string arg)
    {
        switch (w[0])
        {
            case "click": Click(arg); break;
            // InvariantCulture keeps the dot as the decimal mark whatever the machine's locale.
            case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "enter":
            case "leave": Touch(w, w[0] == "enter"); break;
            case "swipe": Swipe(arg); break;
            // The last word is the value and all words between are the axis name: "axis Mouse X
            // 0.5" sets "Mouse X" to 0.5. "axis" alone fails in string.Join with a count of -1,
            // which is caught above.
            case "axis": Input.SetAxis(string.Join(" ", w, 1, w.Length - 2), float.Parse(w[w.Length - 1], CultureInfo.InvariantCulture)); break;
            case "show": Show(arg); break;
            case "prefs":
                foreach (var kv in PlayerPrefs.All()) Console.WriteLine(kv.Key + "=" + kv.Value);
                break;
            case "quit": return false;
            default: Console.WriteLine("[host] unknown command: " + w[0]); break;
        }
        return true;
    }

    static void Click(string name)
    {
        // A missing object, one without a Button, or a disabled button is refused, and no frame
        // runs.
        GameObject go = GameObject.Find(name ?? "");
        Button b = go == null ? null : go.GetComponent<Button>();
        if (b == null || !b.enabled)
        {
            Console.WriteLine("[host] no clickable button: " + name);
            return;
        }
        // The button is selected before its listeners run, so a listener reading
        // currentSelectedGameObject sees it.
        EventSystem.current.currentSelectedGameObject = go;
        b.onClick.Invoke();
        Frame();
    }

    static void Touch(string[] w, bool enter)
    {
        // Only single words name the target and the toucher. Without a third word, the object
        // tagged Player touches.
        GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
        GameObject by = w.Length > 2 ? GameObject.Find(w[2]) : GameObject.FindWithTag("Player");
        if (target == null || by == null)
        {
            Console.WriteLine("[host] no active object: " + (target == null ? (w.Length > 1 ? w[1] : "") : w[2]));
            return;
        }
        // A failed Trigger is reported, but the frame still runs.
        if (!Engine.Trigger(target, by, enter)) Console.WriteLine("[host] no colliders to touch: " + target.name + " and " + by.name);
        Frame();
    }

    static void Swipe(string direction)
    {
        // Any word other than left, right or up, or none at all, swipes down.
        Vector2 d = direction == "left" ? new Vector2(-200, 0) : direction == "right" ? new Vector2(200, 0)
            : direction == "up" ? new Vector2(0, 200) : new Vector2(0, -200);
        var start = new Vector2(500, 500);
        var end = new Vector2(start.x + d.x, start.y + d.y);
        // The finger moves over two frames, both past the 100 pixels a swipe needs.
        var past = new Vector2(start.x + d.x * 0.75f, start.y + d.y * 0.75f);
        // A right swipe goes from (500, 500) through (650, 500) to (700, 500). The four frames of
        // the Wait match the four queued touch sets.
        Input.QueueTouches(
            new[] { new Touch { fingerId = 1, position = start, phase = TouchPhase.Began } },
            new[] { new Touch { fingerId = 1, position = past, phase = TouchPhase.Moved } },
            new[] { new Touch { fingerId = 1, position = end, phase = TouchPhase.Moved } },
            new[] { new Touch { fingerId = 1, position = end, phase = TouchPhase.Ended } });
        Wait(4 * FrameTime);
    }

    static void Show(string name)
    {
        GameObject go = Engine.FindAny(name ?? "");
        if (go == null)
        {
            Console.WriteLine("[host] no object: " + name);
            return;
        }
        Console.WriteLine($"{go.name} active={go.activeInHierarchy} position={go.transform.position} rotation={go.transform.eulerAngles}");
        // Transform is left out because the line above already gives position and rotation.
        foreach (Component c in go.GetComponents<Component>())
            if (!(c is Transform)) Console.WriteLine("  " + c);
    }
}
