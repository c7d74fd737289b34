/*
 * Drives the game from standard input. It registers the scenes, loads the menu at index 0 and runs
 * one frame so that its scripts start, then turns each input line into a command. Run dispatches
 * commands that queue keys, move or press the mouse, step frames, or inspect and call game
 * scripts. ScriptType resolves a script class by name, and Scenes.Script supplies its first active
 * instance. Errors inside a command print as "failed:" with the thrown message, unwrapped from the
 * TargetInvocationException that reflection adds. The loop ends on "quit", at end of input, or
 * when a script requests quit.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main()
    {
        Scenes.Register();
        Engine.LoadScene(0);
        Engine.Step();
        Console.WriteLine("menu scene loaded");
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Splitting into at most three words keeps any spaces in the last one, so "call A.B
            // some name" gives "call", "A.B" and "some name".
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) { continue; }
            if (words[0] == "quit") { break; }
            try { Console.WriteLine(Run(words[0], words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : "")); }
            catch (Exception e) { Console.WriteLine("failed: " + (e.InnerException ?? e).Message); }
        }
        Console.WriteLine("bye");
    }

    static string Run(string command, string first, string second)
    {
        switch (command)
        {
            case "call": return Call(first, second);
            case "key":
                // Enum.Parse throws on an unknown key name, which is reported as failed; the key
                // is only queued and counts as down during the next Step alone.
                Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), first));
                return "key " + first + " goes down next frame";
            case "mouse":
                Engine.MousePosition = new Vector3(Number(first), Number(second), 0f);
                return "mouse at " + first + " " + second;
            case "press":
            case "release":
                Engine.SetMouseButton(int.Parse(first), command == "press");
                return "button " + first + (command == "press" ? " held" : " released");
            case "wait":
                // Seconds become frames at 60 per second, so "0.5" gives 30 Step calls; the loop
                // stops early if a script asks to quit.
                int frames = (int)Math.Round(Number(first) * 60);
                for (int i = 0; i < frames && !Engine.QuitRequested; i++) { Engine.Step(); }
                return "waited " + first + " s (" + frames + " frames)";
            case "print": return Print(first);
            case "text":
                GameObject shown = Scenes.Find(first);
                return shown == null ? "no object " + first : first + ": " + shown.GetComponent<Text>().text;
            case "active":
                GameObject seen = Scenes.Find(first);
                return seen == null ? "no object " + first : first + " active: " + seen.activeInHierarchy;
            case "add":
                Type added = ScriptType(first);
                if (added == null) { return "no class " + first; }
                // The new object is a root, and its script starts on the next Step; Scenes.Wire
                // does not run here, so the script's public fields keep their defaults.
                new GameObject(first).AddComponent(added);
                return "added " + first;
        }
        return "unknown command " + command;
    }

    static string Call(string target, string argument)
    {
        // The target must be exactly "Class.Method"; "A.B.C" is reported as no class A.
        string[] parts = target.Split('.');
        Type type = ScriptType(parts[0]);
        if (type == null || parts.Length != 2) { return "no class " + parts[0]; }
        MethodInfo method = type.GetMethod(parts[1], Members);
        if (method == null) { return "no method " + target; }
        Component script = Scenes.Script(type);
        if (script == null) { return "no active object with " + parts[0]; }
        ParameterInfo[] parameters = method.GetParameters();
        object[] values = null;
        // A method taking one float gets the argument as a number. Otherwise a non-empty argument
        // names the object that becomes the UI's selected object, created empty if none is found,
        // and the method is called with no arguments.
        if (parameters.Length == 1 && parameters[0].ParameterType == typeof(float)) { values = new object[] { Number(argument) }; }
        else if (argument != "") { EventSystem.current.currentSelectedGameObject = Scenes.Find(argument) ?? new GameObject(argument); }
        method.Invoke(script, values);
        return "called " + target + (argument == "" ? "" : " " + argument);
    }

    static string Print(string target)
    {
        string[] parts = target.Split('.');
        Type type = ScriptType(parts[0]);
        if (type == null || parts.Length != 2) { return "no class " + parts[0]; }
        // Private and static fields are found as well; only instance fields need a live script to
        // read from.
        FieldInfo field = type.GetField(parts[1], Members);
        if (field == null) { return "no field " + target; }
        object owner = null;
        if (!field.IsStatic)
        {
            owner = Scenes.Script(type);
            if (owner == null) { return "no active object with " + parts[0]; }
        }
        return target + " = " + field.GetValue(owner);
    }

    static Type ScriptType(string name)
    {
        // Looks the name up as a full type name in the game's assembly and rejects types that are
        // not MonoBehaviours, because Scenes.Script can only locate components.
        Type type = typeof(GameScript).Assembly.GetType(name);
        return type != null && typeof(MonoBehaviour).IsAssignableFrom(type) ? type : null;
    }

    /// <summary>
    /// The invariant culture keeps the decimal point fixed; empty or malformed text throws, and the
    /// command fails.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
}
