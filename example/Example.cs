// Does Unity's part for the game's scripts: loads the scenes that Scenes builds and turns a
// player's lines into taps, keys, collisions and time.
using UnityEngine;
using UnityEngine.UI;

public static partial class Example
{
    /// <summary>
    /// Each simulated frame is a sixtieth of a second before Time.timeScale is applied, so "wait 1"
    /// runs 60 frames.
    /// </summary>
    const float FrameTime = 1f / 60;

    /// <summary>
    /// Every reply, error line and Show listing goes here; the field is assignable, so a host can
    /// redirect it.
    /// </summary>
    public static TextWriter Out = Console.Out;

    /// <summary>
    /// Starts as a new process: scenes registered, scene 0 loaded and its first frame run.
    /// </summary>
    public static void Start()
    {
        // Reset clears the scenes table, so the builders must be registered after it.
        Engine.Reset();
        Engine.scenes[0] = Menu;
        Engine.scenes[2] = Gameplay;
        // LoadLevel only records the index; scene 0 is built at the end of the first Frame below,
        // which also runs its Start.
        Application.LoadLevel(0);
        Engine.Frame(FrameTime);
        // The second Frame goes on from Update in the frame the load opened, so the menu has had
        // Start, Update and a first coroutine step before any command.
        Engine.Frame(FrameTime);
    }

    public static void Run(string line)
    {
        // RemoveEmptyEntries makes runs of spaces harmless, and a blank line yields no words and
        // is ignored.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        if (command == "")
        {
            return;
        }
        if (command == "show" && words.Length <= 2)
        {
            Show(words.Length == 2 ? words[1] : null);
        }
        else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], System.Globalization.CultureInfo.InvariantCulture, out float seconds))
        {
            // The frame count is rounded: "wait 0.5" gives 30 frames, and "wait 0.01" gives
            // round(0.6) = 1. Application.Quit ends the loop early.
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !Engine.quit; i++)
            {
                Engine.Frame(FrameTime);
            }
        }
        else if (command == "key" && words.Length == 2)
        {
            // Matching ignores case, so "escape" names KeyCode.Escape.
            if (!Enum.TryParse(words[1], true, out KeyCode key))
            {
                Out.WriteLine("no key named " + words[1]);
                return;
            }
            // The key is held for one frame: Input.GetKeyDown sees it because keysHeldLastFrame
            // lacks it, and clearing afterwards releases it for the next frame.
            Engine.heldKeys.Add(key);
            Engine.Frame(FrameTime);
            Engine.heldKeys.Clear();
        }
        else if ((command == "click" || command == "down" || command == "up") && words.Length == 2)
        {
            // Button names repeat across panels (Restart, Menu), so every match is kept and the
            // first active, interactable one is chosen.
            Control[] named = controls.Where(c => c.button.name == words[1]).ToArray();
            if (named.Length == 0)
            {
                Out.WriteLine("no button named " + words[1]);
                return;
            }
            // A tap reaches only an active, interactable button.
            Control control = named.FirstOrDefault(c => c.button.activeInHierarchy && c.button.GetComponent<Button>().interactable);
            // With no usable button, or no action for this command (steering buttons have no
            // click), nothing is invoked but the frame still passes.
            Action action = control == null ? null : command == "click" ? control.click : command == "down" ? control.down : control.up;
            action?.Invoke();
            Engine.Frame(FrameTime);
        }
        else if (messages.ContainsKey(command) && words.Length == 3)
        {
            Touch(messages[command], words[1], words[2]);
        }
        else
        {
            Out.WriteLine("unknown command: " + line);
        }
    }

    /// <summary>
    /// Maps a command word to the Unity physics message that Touch sends; each of these commands
    /// takes two object names.
    /// </summary>
    static readonly Dictionary<string, string> messages = new Dictionary<string, string>
    {
        ["trigger"] = "OnTriggerEnter", ["collide"] = "OnCollisionEnter", ["stay"] = "OnCollisionStay", ["exit"] = "OnCollisionExit",
    };

    /// <summary>
    /// A physics message between two active objects with colliders, sent to both.
    /// </summary>
    static void Touch(string message, string first, string second)
    {
        GameObject a = GameObject.Find(first), b = GameObject.Find(second);
        // Both names are checked before anything is sent, so one bad name sends nothing to either
        // object.
        foreach (var (o, name) in new[] { (a, first), (b, second) })
        {
            if (o == null || o.GetComponent<Collider>() == null)
            {
                Out.WriteLine("no active object with a collider named " + name);
                return;
            }
        }
        // A trigger passes the other object's Collider, and the collision messages pass a
        // Collision wrapping the other object, so each side hears about the other.
        bool trigger = message == "OnTriggerEnter";
        Engine.Send(a, message, trigger ? b.GetComponent<Collider>() : new Collision(b));
        Engine.Send(b, message, trigger ? a.GetComponent<Collider>() : new Collision(a));
        Engine.Frame(FrameTime);
    }

    static void Show(string name)
    {
        // Without a name, the whole scene is listed from its roots.
        GameObject[] tops = name == null ? Engine.roots.ToArray() : new[] { GameObject.Find(name) };
        if (tops[0] == null && name != null)
        {
            Out.WriteLine("no active object named " + name);
            return;
        }
        foreach (GameObject o in tops)
        {
            Show(o, 0);
        }
        Out.WriteLine(FormattableString.Invariant($"level={Application.loadedLevel} timeScale={Time.timeScale} volume={AudioListener.volume} pause={AudioListener.pause}"));
    }

    /// <summary>
    /// An inactive object and all its children are left out; each level of depth indents two
    /// spaces.
    /// </summary>
    static void Show(GameObject o, int depth)
    {
        if (!o.activeInHierarchy)
        {
            return;
        }
        List<string> parts = new List<string> { new string(' ', depth * 2) + o.name };
        // Each attribute is printed only when it differs from its default, so a plain object
        // prints just its name.
        if (o.tag != "Untagged") parts.Add("tag=" + o.tag);
        if (o.GetComponent<Text>() != null) parts.Add("text=\"" + o.GetComponent<Text>().text + "\"");
        // At most one decimal is shown: 12.34 prints as 12.3, and 40 as 40.
        if (o.GetComponent<Slider>() != null) parts.Add(FormattableString.Invariant($"value={o.GetComponent<Slider>().value:0.#}"));
        if (o.GetComponent<Button>() != null) parts.Add("interactable=" + o.GetComponent<Button>().interactable);
        if (o.GetComponent<Animation>()?.clip != null) parts.Add("clip=" + o.GetComponent<Animation>().clip);
        // Animator.ToString lists the bools set so far by name; when none are set it gives an
        // empty string, which is skipped.
        if (o.GetComponent<Animator>()?.ToString() is string flags && flags != "") parts.Add(flags);
        if (o.GetComponent<Renderer>() != null) parts.Add("colour=" + o.GetComponent<Renderer>().material.color);
        if (!o.transform.position.Equals(default(Vector3))) parts.Add("position=" + o.transform.position);
        if (!o.transform.rotation.eulerAngles.Equals(default(Vector3))) parts.Add("rotation=" + o.transform.rotation.eulerAngles);
        Out.WriteLine(string.Join(" ", parts));
        for (int i = 0; i < o.transform.childCount; i++)
        {
            Show(o.transform.GetChild(i).gameObject, depth + 1);
        }
    }
}
