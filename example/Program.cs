/*
 * Runs the game from the console. It registers the scene builders, loads scene 0, then reads one
 * command per line from standard input and dispatches it through Run. Each command runs inside a
 * try block, so a bad argument or a game exception prints a message and the loop continues. Around
 * every command a State snapshot is taken before and after, and PrintChanges prints the difference
 * between them. The loop ends when Application.quitRequested is set or input runs out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part and no more. Registers the scenes, loads scene 0, then reads one
/// command a line and prints what changed: the scene, saved values, texts on screen, objects shown or
/// hidden, what the game logged and any exception.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed once at start-up and again whenever Run does not recognise the first word of a line.
    /// </summary>
    const string Help = "commands: click NAME | call NAME METHOD | key KEYCODE down|up | trigger NAME | leave NAME | "
        + "trigger2d NAME BY | frames N | load N | prefs | show | inspect NAME | opponent X Y Z | axis NAME VALUE | "
        + "tilt X | mouse down|up | button NAME | quit";

    public static void Main()
    {
        Scenes.Register();
        Host.Load(0);
        Console.WriteLine("scene 0 " + Application.loadedLevelName + "; " + Help);
        State before = new State();
        string line;
        // ReadLine returns null at end of input, so piping a script file in stops cleanly after
        // its last line.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            // RemoveEmptyEntries lets repeated spaces separate words. A line starting with # is
            // skipped before the echo, so it gets no snapshot and no output.
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line);
            try
            {
                // Run returns false only for an unknown verb. A missing argument throws
                // IndexOutOfRangeException instead, and the catch below prints that.
                if (!Run(w))
                    Console.WriteLine("  ? " + Help);
            }
            catch (Exception e)
            {
                // Exceptions thrown inside a method called through MethodInfo.Invoke arrive
                // wrapped in TargetInvocationException, so the inner message is the one from the
                // game's code.
                Console.WriteLine("  error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
            // The snapshot is taken even after an error, so whatever a failing command changed
            // before it threw is still printed. It then becomes the baseline for the next command.
            State after = new State();
            after.PrintChanges(before);
            before = after;
        }
    }

    static bool Run(string[] w)
    {
        switch (w[0])
        {
            case "click":
                Named(w[1], true).SendMessage("OnMouseDown");
                return true;
            case "call":
                // Picks the first MonoBehaviour on the object that has a public method with this
                // name and no parameters. Overloads that take arguments are ignored, and if no
                // component matches an ArgumentException names the object and method.
                MonoBehaviour target = Named(w[1], false).GetComponents<MonoBehaviour>()
                    .FirstOrDefault(c => c.GetType().GetMethod(w[2], Type.EmptyTypes) != null)
                    ?? throw new ArgumentException(w[1] + " has no " + w[2]);
                object result = target.GetType().GetMethod(w[2], Type.EmptyTypes).Invoke(target, null);
                // Methods returning void give null from Invoke, so only real return values are
                // printed.
                if (result != null)
                    Console.WriteLine("  returns: " + result);
                return true;
            case "key":
                // Any word other than "down" releases the key. An unknown key name makes
                // Enum.Parse throw, and the main loop reports it.
                Input.SetKey(Enum.Parse<KeyCode>(w[1]), w[2] == "down");
                return true;
            case "trigger":
                Named(w[1], true).SendMessage("OnTriggerEnter");
                return true;
            case "leave":
                Named(w[1], true).SendMessage("OnTriggerExit");
                return true;
            case "trigger2d":
                // Both objects must be active. The second object's Collider2D is passed as the
                // message argument, so "trigger2d Restarter Oyuncu2D" hands the restarter the
                // player's collider.
                Named(w[1], true).SendMessage("OnTriggerEnter2D", Named(w[2], true).GetComponent<Collider2D>()
                    ?? throw new ArgumentException(w[2] + " has no Collider2D"));
                return true;
            case "frames":
                Host.Frames(int.Parse(w[1]));
                return true;
            case "load":
                Host.Load(int.Parse(w[1]));
                return true;
            case "prefs":
                foreach (KeyValuePair<string, int> p in PlayerPrefs.Snapshot().OrderBy(p => p.Key))
                    Console.WriteLine("  " + p.Key + " = " + p.Value);
                return true;
            case "show":
                foreach ((string name, string text) in State.Texts())
                    Console.WriteLine("  " + name + ": " + text);
                return true;
            case "inspect":
                Inspect(Named(string.Join(" ", w.Skip(1)), false));
                return true;
            case "opponent":
                // Plays the opponent's device: its position as three 4-byte floats, as the game sends it.
                byte[] data = w.Skip(1).Take(3).SelectMany(v => BitConverter.GetBytes(Number(v))).ToArray();
                (PlayGamesPlatform.Instance.RealTime.Listener ?? throw new ArgumentException("no room yet: click quickMatch"))
                    .OnRealTimeMessageReceived(false, "opponent", data);
                return true;
            case "axis":
                // All words between the verb and the last one form the axis name, so "axis Mouse X
                // 0.5" sets "Mouse X" to 0.5.
                Input.SetAxis(string.Join(" ", w.Skip(1).SkipLast(1)), Number(w[^1]));
                return true;
            case "tilt":
                // Only the x component is set; y and z are reset to 0 on every tilt.
                Input.acceleration = new Vector3(Number(w[1]), 0, 0);
                return true;
            case "mouse":
                Input.SetMouseButton(0, w[1] == "down");
                return true;
            case "button":
                Input.PressButton(w[1]);
                return true;
            case "quit":
                Application.Quit();
                return true;
        }
        return false;
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on every system locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Clicks and triggers reach active objects only; a UI button's handler is called on any.</summary>
    static GameObject Named(string name, bool activeOnly)
        => Host.Find(name, activeOnly) ?? throw new ArgumentException("no " + (activeOnly ? "active " : "") + "object " + name);

    /// <summary>
    /// What Unity's Inspector shows of an object: its place and turn, and each component's public
    /// numbers, flags, strings and vectors.
    /// </summary>
    static void Inspect(GameObject o)
    {
        Console.WriteLine("  position " + o.transform.position + " rotation " + o.transform.eulerAngles);
        foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            // Collects public instance fields and non-indexed properties, skipping those declared
            // directly on Component or Object. Methods and other members get a null type and drop
            // out. Only primitives, strings and Vector3 values survive, and a property getter that
            // throws ends the whole inspect.
            IEnumerable<string> values = c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object))
                .Select<MemberInfo, (string name, Type type, object value)>(m => m is FieldInfo f ? (m.Name, f.FieldType, f.GetValue(c))
                    : m is PropertyInfo p && p.GetIndexParameters().Length == 0 ? (m.Name, p.PropertyType, p.GetValue(c))
                    : (m.Name, null, null))
                .Where(v => v.type != null && (v.type.IsPrimitive || v.type == typeof(string) || v.type == typeof(Vector3)))
                .Select(v => v.name + " " + v.value);
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    /// <summary>What the player can see and what the game saved, to print what a command changed.</summary>
    class State
    {
        /// <summary>
        /// Every field is filled when the object is constructed, so new State() is a snapshot of
        /// that moment.
        /// </summary>
        readonly int scene = Application.loadedLevel;
        readonly Dictionary<string, int> prefs = PlayerPrefs.Snapshot();
        /// <summary>
        /// Objects sharing a name keep only the first text, so a change on a later object with the
        /// same name is not reported.
        /// </summary>
        readonly Dictionary<string, string> texts = Texts().GroupBy(t => t.name).ToDictionary(g => g.Key, g => g.First().text);
        readonly HashSet<GameObject> active = new HashSet<GameObject>(Host.Objects.Where(o => o.activeInHierarchy));
        /// <summary>
        /// Only the count is stored, so PrintChanges can print the log entries appended after this
        /// point.
        /// </summary>
        readonly int logs = UnityEngine.Debug.logged.Count;

        /// <summary>
        /// Each active object yields one pair for a Text and one for a TextMesh. Pairs whose
        /// component is missing are dropped, so an object with both components appears twice.
        /// </summary>
        public static IEnumerable<(string name, string text)> Texts()
            => Host.Objects.Where(o => o.activeInHierarchy).SelectMany(o =>
                new[] { (o.name, o.GetComponent<Text>()?.text), (o.name, o.GetComponent<TextMesh>()?.text) })
                .Where(t => t.Item2 != null);

        public void PrintChanges(State before)
        {
            if (scene != before.scene)
                Console.WriteLine("  scene: " + scene + " " + Application.loadedLevelName);
            // Uses the union of both key sets, with "-" for a missing side. A deleted key prints
            // as "5 -> -" and a new one as "- -> 5".
            foreach (string key in prefs.Keys.Union(before.prefs.Keys).OrderBy(k => k))
            {
                string was = before.prefs.TryGetValue(key, out int a) ? a.ToString() : "-";
                string now = prefs.TryGetValue(key, out int b) ? b.ToString() : "-";
                if (was != now)
                    Console.WriteLine("  saved " + key + ": " + was + " -> " + now);
            }
            // Repeated messages are collapsed, as Unity's console does.
            foreach (IGrouping<string, string> g in UnityEngine.Debug.logged.Skip(before.logs).GroupBy(m => m))
                Console.WriteLine("  log: " + g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : ""));
            // After a scene change every text and object would count as new, so only scene, saved
            // values and logs are printed.
            if (scene != before.scene)
                return;
            foreach (KeyValuePair<string, string> t in texts)
                if (!before.texts.TryGetValue(t.Key, out string was) || was != t.Value)
                    Console.WriteLine("  text " + t.Key + ": " + t.Value);
            string shown = string.Join(", ", active.Except(before.active).Select(o => o.name));
            // The Where uses Unity's bool conversion of objects, which drops objects already
            // destroyed, so only objects that still exist are reported as hidden.
            string hidden = string.Join(", ", before.active.Except(active).Where(o => o).Select(o => o.name));
            if (shown != "")
                Console.WriteLine("  shown: " + shown);
            if (hidden != "")
                Console.WriteLine("  hidden: " + hidden);
        }
    }
}
