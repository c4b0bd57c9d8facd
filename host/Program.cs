// The start: builds the scene, runs the frame loop and reads typed commands, so a person can play.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game from the console. Main builds the scene, reads one command per line and passes it
/// to Commands.Run, rebuilding the scene when the game asks for a restart.
/// </summary>
public static class Program
{
    /// <summary>
    /// A #n suffix is read by Commands.Pick. #2 selects the second object of that name, in the
    /// order the objects are searched.
    /// </summary>
    const string Help =
        "commands: panels | show [panel] | call <object> <method> [args...] | press <object> | set <object> <value> | frames <n> | help | quit\n" +
        "  <object> is a GameObject name, or a path such as Jobs/_jobList/JobButton(Clone)#2 (#n picks the n-th of that name)";

    public static void Main(string[] args)
    {
        // The first argument, when given, becomes the save folder that Scene.Build sets as
        // Application.persistentDataPath. Without it, the default path is kept.
        string folder = args.Length > 0 ? args[0] : null;
        // The flag is only read after a command has finished, so a restart asked for inside a call
        // rebuilds the scene between commands, not in the middle of one.
        bool restart = false;
        // there are no scenes: loading one (the restart question) starts the game again
        Application.LevelLoadRequested += name => restart = true;
        Scene.Build(folder);
        // Two frames let GameManager.Start and the work it starts run before the first screen is
        // printed.
        EngineLoop.Frames(2);
        Console.WriteLine(Help);
        Console.WriteLine(Commands.Show(null));
        string line;
        // The loop ends at the end of input (ReadLine returns null) or on quit or exit.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "quit" || line == "exit") break;
            if (line.Length == 0) continue;
            try
            {
                // help is answered here, so Run never receives it.
                Console.WriteLine(line == "help" ? Help : Commands.Run(line));
                if (restart)
                {
                    // The flag is cleared before the rebuild, so a restart asked for during the
                    // rebuild itself is not lost.
                    restart = false;
                    Scene.Build(folder);
                    EngineLoop.Frames(2);
                    Console.WriteLine(Commands.Show(null));
                }
            }
            catch (Exception e)
            {
                // Methods run through reflection by Call throw TargetInvocationException, so the
                // inner exception's message is shown instead. After any error the loop goes on
                // reading commands.
                Console.WriteLine("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message);
            }
        }
    }
}

/// <summary>The typed commands: what a person does on the screen, and what it shows.</summary>
public static class Commands
{
    public static string Run(string line)
    {
        // A line made only of quotes yields no words, and words[0] then throws. A command given
        // too few words also throws; Main catches both.
        var words = Split(line);
        string result;
        switch (words[0])
        {
            case "panels": result = string.Join("\n", OpenPanels().Select(p => p.gameObject.name + " (" + p.GetType().Name + ")")); break;
            case "show": result = Show(words.Count > 1 ? words[1] : null); break;
            case "call": result = Call(Find(words[1]), words[2], words.Skip(3).ToArray()); break;
            case "press": Find(words[1]).GetComponent<Button>().Press(); result = "pressed"; break;
            case "set": result = Set(Find(words[1]), words[2]); break;
            // frames n runs n frames, then the two frames every command gets.
            case "frames": EngineLoop.Frames(int.Parse(words[1])); result = "ok"; break;
            // An unknown command returns before any frames run.
            default: return "unknown command; type help";
        }
        // Each recognised command is followed by two frames, so its effects, such as a panel
        // brought in, show in the result and in the next command.
        EngineLoop.Frames(2);
        return result;
    }

    /// <summary>
    /// A double quote toggles quoting and is dropped, and spaces inside quotes are kept. For
    /// example, set Name "Red Lions" gives set, Name and Red Lions. An empty pair of quotes gives
    /// no word, and an unclosed quote runs to the end of the line.
    /// </summary>
    static List<string> Split(string line)
    {
        var words = new List<string>();
        var current = new System.Text.StringBuilder();
        bool quoted = false;
        foreach (char c in line)
        {
            if (c == '"') { quoted = !quoted; continue; }
            if (c == ' ' && !quoted) { if (current.Length > 0) { words.Add(current.ToString()); current.Clear(); } continue; }
            current.Append(c);
        }
        if (current.Length > 0) words.Add(current.ToString());
        return words;
    }

    /// <summary>
    /// Every panel of every group that is active in the hierarchy, in group order; null entries are
    /// skipped.
    /// </summary>
    public static IEnumerable<BasePanel> OpenPanels() =>
        PanelManager.Instance.m_panelGroups.SelectMany(g => g.m_panels).Where(p => p != null && p.gameObject.activeInHierarchy);

    /// <summary>The texts of the open panels (or of one), as a person would read them.</summary>
    public static string Show(string panel)
    {
        var sb = new System.Text.StringBuilder();
        // A null panel name shows every open panel; otherwise the name must match exactly.
        foreach (var p in OpenPanels().Where(p => panel == null || p.gameObject.name == panel))
        {
            sb.AppendLine("== " + p.gameObject.name);
            // Only active texts with content are listed, each by its path below the panel.
            foreach (var t in p.GetComponentsInChildren<Text>().Where(t => t.gameObject.activeInHierarchy && !string.IsNullOrEmpty(t.text)))
                sb.AppendLine("  " + PathOf(t.transform, p.transform) + ": " + t.text);
            // shown buttons and plain objects (a scene's GameObject fields) have no text of their own
            foreach (var t in p.GetComponentsInChildren<Transform>().Where(t => t != p.transform && t.gameObject.activeInHierarchy &&
                         (t.GetComponent<Button>() != null || t.gameObject.GetComponents<Component>().Length == 1) && t.GetComponentInChildren<Text>() == null))
                sb.AppendLine("  [" + PathOf(t, p.transform) + "]");
        }
        // TrimEnd drops the final newline. When no panel matches, the result is an empty string.
        return sb.ToString().TrimEnd();
    }

    static string PathOf(Transform t, Transform root)
    {
        var parts = new List<string>();
        // Climbs from t up to root, leaving root out. For example, a text at Jobs/_jobList/Label
        // under the Jobs panel gives _jobList/Label.
        for (var c = t; c != null && c != root; c = c.parent) parts.Insert(0, c.gameObject.name);
        return string.Join("/", parts);
    }

    /// <summary>An object by name or path; live (active) objects first.</summary>
    public static GameObject Find(string path)
    {
        var parts = path.Split('/');
        // FindObjectsOfType returns only active objects, so the panels, which may be hidden, are
        // appended. Distinct removes an open panel that both sources return.
        IEnumerable<GameObject> current = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
            .Concat(PanelManager.Instance.m_panelGroups.SelectMany(g => g.m_panels).Select(p => p.gameObject)).Distinct();
        current = Pick(current, parts[0]);
        foreach (var part in parts.Skip(1))
            current = Pick(current.SelectMany(g => Enumerable.Range(0, g.transform.childCount).Select(i => g.transform.GetChild(i).gameObject)), part);
        // Without #n, several matches can remain, and the first one is returned.
        return current.FirstOrDefault() ?? throw new ArgumentException("no object " + path);
    }

    static IEnumerable<GameObject> Pick(IEnumerable<GameObject> objects, string part)
    {
        int index = 0;
        int hash = part.LastIndexOf('#');
        // hash > 0, so a name that starts with # is matched as written. A suffix that is not a
        // number makes int.Parse throw.
        if (hash > 0) { index = int.Parse(part.Substring(hash + 1)) - 1; part = part.Substring(0, hash); }
        var matches = objects.Where(g => g.name == part).ToList();
        // #n is 1-based: #2 gives index 1 and keeps only the second match. #1 leaves index 0, and
        // all matches are kept so that Find takes the first.
        return index > 0 ? matches.Skip(index).Take(1) : matches;
    }

    /// <summary>Calls a public method of a component on the object, as a button wired to it would.</summary>
    public static string Call(GameObject go, string method, string[] args)
    {
        foreach (var c in go.GetComponents<MonoBehaviour>())
        {
            // Components are tried in order, and the first public instance method with that name
            // wins when its required parameters are no more than the words given and its
            // parameters are not fewer. For example, Foo(int a, int b = 0) fits one or two
            // arguments.
            var m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Count(p => !p.IsOptional) <= args.Length && x.GetParameters().Length >= args.Length);
            if (m == null) continue;
            var ps = m.GetParameters();
            // Parameters left out take their declared default values.
            var values = ps.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray();
            var result = m.Invoke(c, values);
            // A void method returns null, which is reported as ok.
            return result == null ? "ok" : result.ToString();
        }
        throw new ArgumentException("no public method " + method + " on " + go.name);
    }

    static object Convert(string value, Type type)
    {
        // Enum.Parse takes a member name or a number written as text.
        if (type.IsEnum) return Enum.Parse(type, value);
        // The invariant culture reads "1.5" the same on any machine. A type that ChangeType cannot
        // convert to throws, and Main reports the error.
        return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    /// <summary>Types into an InputField, picks a Dropdown option, or sets a Toggle.</summary>
    public static string Set(GameObject go, string value)
    {
        // The first of InputField, Dropdown and Toggle found on the object is used, in that order.
        var input = go.GetComponent<InputField>();
        if (input != null) { input.text = value; return "ok"; }
        var dropdown = go.GetComponent<Dropdown>();
        // The value is an option index; the text of the selected option is returned so the choice
        // can be read back.
        if (dropdown != null) { dropdown.value = int.Parse(value); return dropdown.options.Count > 0 ? dropdown.options[dropdown.value].text : "ok"; }
        var toggle = go.GetComponent<Toggle>();
        // bool.Parse accepts true or false in any letter case.
        if (toggle != null) { toggle.isOn = bool.Parse(value); return "ok"; }
        throw new ArgumentException(go.name + " has no InputField, Dropdown or Toggle");
    }
}
