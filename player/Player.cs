// The player (the host's part): starts the game at "Splash", runs the engine stand-in's frames and takes commands.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Name of the last scene built, set by the builder that Start installs; the scene command
    /// returns it.
    /// </summary>
    static string scene;
    /// <summary>
    /// DeclaredOnly omits inherited members, so Member walks BaseType itself.
    /// </summary>
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
    /// <summary>
    /// Commands parse numbers with a dot whatever the machine's locale.
    /// </summary>
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "data");
        string line;
        // Ends at end of input or once a command sets QuitRequested.
        while (!Host.QuitRequested && (line = Prompt()) != null)
            Console.WriteLine(Do(line));
    }

    static string Prompt()
    {
        if (!Console.IsInputRedirected) Console.Write("> ");
        return Console.ReadLine();
    }

    // A fresh engine on the data folder, with Splash built as the device loads it. No frame runs here:
    // the first command that runs frames runs the scene's Start methods, as Unity's first frame does.
    public static void Start(string dataFolder)
    {
        Directory.CreateDirectory(dataFolder);
        // The game's static fields start over, as in a new process.
        foreach (var t in typeof(ButtonScript).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            // Every writable static field goes back to zero or null; open generic types are
            // skipped since their fields cannot be set.
            foreach (var f in t.GetFields(All).Where(f => f.IsStatic && !f.IsLiteral && !f.IsInitOnly))
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            // Rerunning the static constructor restores the field initialisers' values.
            t.TypeInitializer?.Invoke(null, null);
        }
        Host.Reset(dataFolder);
        // Must be set before LoadFirstScene, which builds through Host.BuildScene.
        Host.BuildScene = name => { scene = name; Scenes.Build(name); };
        Host.LoadFirstScene("Splash");
    }

    // Runs one command; the answer holds what the engine wrote meanwhile (prints, URLs, exceptions).
    public static string Do(string line)
    {
        var old = Host.Out;
        var printed = new StringWriter();
        // The finally restores the old writer even when the command throws.
        Host.Out = printed;
        string answer;
        // An empty line gives no words and the answer "ok"; a missing or malformed word throws and
        // becomes the error answer.
        try { answer = Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
        catch (Exception e) { answer = "error: " + e.Message + " (in " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")"; }
        finally { Host.Out = old; }
        // Engine output comes before the command's own answer.
        answer = (printed + answer).TrimEnd();
        return answer.Length > 0 ? answer : "ok";
    }

    static string Run(string[] w)
    {
        if (w.Length == 0) return "";
        string rest = string.Join(" ", w.Skip(1));
        switch (w[0])
        {
            case "scene": return scene;
            // With FrameTime at 1/30, wait 0.5 runs 0.5 / (1/30) = 15 frames.
            case "wait": Frames((int)Math.Round(float.Parse(w[1], Inv) / Host.FrameTime)); return "";
            case "frames": Frames(int.Parse(w[1])); return "";
            case "tap": return Tap(rest);
            // A null target lets the hit test pick the object under the point.
            case "tapat": Host.PointerDown(new Vector2(Num(w[1]), Num(w[2])), null); Frames(1); Host.PointerUp(); Frames(1); return "";
            case "hold": return Hold(rest);
            case "release": Host.PointerUp(); Frames(1); return "";
            // The last two words are x and y, the words between the name: drag Big Box 3 4 drags
            // "Big Box" to (3, 4).
            case "drag": return Drag(string.Join(" ", w.Skip(1).Take(w.Length - 3)), Num(w[w.Length - 2]), Num(w[w.Length - 1]));
            case "click": return Member(w, true);
            case "get": return Member(w, false);
            case "key": Host.PressKey(Enum.Parse<KeyCode>(rest, true)); Frames(1); return "";
            case "type": Host.TypeText(rest); Frames(1); return "";
            case "gui": Host.PressGuiButton(rest); Frames(1); return "";
            case "show": return Show(rest);
            case "prefs": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); return "";
            case "offline": Host.Online = false; return "";
            case "online": Host.Online = true; return "";
            case "quit": Host.QuitRequested = true; return "bye";
            default: return "unknown command: " + w[0];
        }
    }

    static float Num(string s) { return float.Parse(s, Inv); }

    static void Frames(int n)
    {
        // Stops early once a frame sets QuitRequested.
        for (int i = 0; i < n && !Host.QuitRequested; i++) Host.Frame();
    }

    // Active objects first, then inactive ones; with a type, one that has that component.
    public static GameObject Find(string name, Type has = null)
    {
        // OrderBy is stable, so among objects alike in activity the first in AllObjects order
        // wins.
        return Host.AllObjects().Where(o => o.name == name && (has == null || o.GetComponent(has) != null))
            .OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
    }

    // Touch down on the object, as the target of the touch, for one frame.
    static string Hold(string name)
    {
        var go = Find(name);
        if (go == null) return "no object " + name;
        // Naming the target skips the hit test; the object still needs an enabled Collider2D to
        // get OnMouseDown.
        Host.PointerDown(go.transform.position, go);
        Frames(1);
        return "";
    }

    static string Tap(string name)
    {
        string answer = Hold(name);
        if (answer.Length > 0) return answer;
        Host.PointerUp();
        Frames(1);
        return "";
    }

    static string Drag(string name, float x, float y)
    {
        var go = Find(name);
        if (go == null) return "no object " + name;
        Vector2 from = go.transform.position, to = new Vector2(x, y);
        Host.PointerDown(from, go);
        Frames(1);
        // From (0, 0) to (10, 0) the pointer steps to x = 1, 2 and so on to 10, a frame after
        // each.
        for (int i = 1; i <= 10; i++) { Host.PointerMove(from + (to - from) * (i / 10f)); Frames(1); }
        Host.PointerUp();
        Frames(1);
        return "";
    }

    // click NAME Comp.Method [ARG] | get NAME Comp.member; NAME may hold spaces, ARG too.
    static string Member(string[] w, bool call)
    {
        // The member word is the first from index 2 with one inner dot: for click Big Box
        // ButtonScript.Press 3, i is 3, the name "Big Box", the argument "3".
        int i = Array.FindIndex(w, 2, s => s.Count(c => c == '.') == 1 && !s.StartsWith(".") && !s.EndsWith("."));
        if (i < 0) return "usage: " + w[0] + " NAME Comp." + (call ? "Method [ARG]" : "member");
        string name = string.Join(" ", w.Skip(1).Take(i - 1)), arg = string.Join(" ", w.Skip(i + 1));
        string[] cm = w[i].Split('.');
        var type = ComponentType(cm[0]);
        // An object with the component is preferred; failing that, any of that name, so the answer
        // can say which component it lacks.
        var go = Find(name, type) ?? Find(name);
        if (go == null) return "no object " + name;
        // GameObject is no Component, so ComponentType gives null for it.
        object target = cm[0] == "GameObject" ? go : type != null ? go.GetComponent(type) : null;
        if (target == null) return name + " has no " + cm[0];
        if (!call)
        {
            // At each level fields are tried before properties.
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(cm[1], All);
                if (f != null) return Fmt(f.GetValue(target));
                var p = t.GetProperty(cm[1], All);
                if (p != null) return Fmt(p.GetValue(target));
            }
            return cm[0] + " has no member " + cm[1];
        }
        int argc = arg.Length > 0 ? 1 : 0;
        MethodInfo m = null;
        for (var t = target.GetType(); t != null && m == null; t = t.BaseType)
            m = t.GetMethods(All).FirstOrDefault(x => x.Name == cm[1] && x.GetParameters().Length == argc);
        if (m == null) return cm[0] + " has no method " + cm[1] + (argc > 0 ? " with one argument" : "");
        // A bad argument throws here, or in Invoke as an exception the catch below does not take,
        // so it reaches Do as an error and no frame runs.
        object[] args = argc == 0 ? null : new[] { Arg(arg, m.GetParameters()[0].ParameterType) };
        string answer = "";
        try { m.Invoke(target, args); }
        catch (TargetInvocationException e) { answer = "Exception in " + cm[0] + "." + cm[1] + ": " + e.InnerException.Message; }
        // The frame runs even when the method threw.
        Frames(1);
        return answer;
    }

    static Type ComponentType(string name)
    {
        // The game assembly comes first, so its type wins over an engine type of the same name.
        return new[] { typeof(ButtonScript).Assembly, typeof(GameObject).Assembly }
            .SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
    }

    /// <summary>
    /// "2.5" for a float gives 2.5f; objects and components are found by name, null when none
    /// matches.
    /// </summary>
    static object Arg(string s, Type t)
    {
        if (t == typeof(string)) return s;
        if (t == typeof(GameObject)) return Find(s);
        if (typeof(Component).IsAssignableFrom(t)) return Find(s)?.GetComponent(t);
        if (t.IsEnum) return Enum.Parse(t, s, true);
        return Convert.ChangeType(s, t, Inv);
    }

    static string Fmt(object v)
    {
        // Comes before the null check: a destroyed object is no null reference but converts to
        // false and prints null.
        if (v is UnityEngine.Object o) return o ? o.name : "null";
        if (v == null) return "null";
        if (v is string s) return s;
        // 0.5f prints 0.5, 1/3f prints 0.333.
        if (v is float f) return f.ToString("0.###", Inv);
        if (v is Vector3 p) return Pos(p);
        if (v is Vector2 q) return "(" + Fmt(q.x) + ", " + Fmt(q.y) + ")";
        if (v is Color c) return "(" + Fmt(c.r) + ", " + Fmt(c.g) + ", " + Fmt(c.b) + ", " + Fmt(c.a) + ")";
        // Strings were taken above, so they are not split into characters; a list prints as 2: a,
        // b.
        if (v is IEnumerable e)
        {
            var items = e.Cast<object>().Select(Fmt).ToList();
            return items.Count + ": " + string.Join(", ", items);
        }
        return Convert.ToString(v, Inv);
    }

    static string Pos(Vector3 p) { return "(" + Fmt(p.x) + ", " + Fmt(p.y) + ", " + Fmt(p.z) + ")"; }

    // show NAME: active, position, sprite, text, flip, colour and children, on one line.
    static string Show(string name)
    {
        var go = Find(name);
        if (go == null) return "no object " + name;
        // The note marks an object switched on whose activeInHierarchy is false.
        string s = go.name + ": active=" + go.activeSelf + (go.activeSelf && !go.activeInHierarchy ? " (parent inactive)" : "")
            + " pos=" + Pos(go.transform.position);
        var r = go.GetComponent<SpriteRenderer>();
        if (r != null) s += " sprite=" + Fmt(r.sprite) + " flipX=" + r.flipX + " color=" + Fmt(r.material.color);
        var img = go.GetComponent<Image>();
        if (img != null) s += " image=" + Fmt(img.sprite);
        var txt = go.GetComponent<Text>();
        if (txt != null) s += " text=\"" + txt.text + "\"";
        var t = go.transform;
        if (t.childCount > 0) s += " children=" + string.Join(",", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name));
        return s;
    }
}
