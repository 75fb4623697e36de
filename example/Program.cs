using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the game's scripts: fills each loaded scene, runs frames and turns
/// commands read from standard input into input, printing what happened and the last GUI pass.
/// </summary>
public static class Driver
{
    static readonly Assembly game = typeof(SideScroller).Assembly;
    static readonly string[] huds = { "guiLifeCounter", "guiLowAirIndicator", "guiStarCounter", "guiTextDepthCounter" };

    public static void Main(string[] args)
    {
        int p = Array.IndexOf(args, "--prefs");
        string prefs = p >= 0 ? args[p + 1] : "playerprefs.txt";
        string scene = args.Where((a, i) => a != "--prefs" && (i == 0 || args[i - 1] != "--prefs")).FirstOrDefault() ?? "MainMenu";
        Console.Write(Start(scene, prefs));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string command = line.Trim();
            if (command.Length == 0 || command.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + command);
            if (command == "quit")
            {
                break;
            }
            try
            {
                Console.Write(Do(command));
            }
            catch (Exception e)
            {
                Console.WriteLine("cannot do " + command + ": " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    // Starts the game as the splash scene would leave it, then loads the scene.
    public static string Start(string scene, string prefsFile)
    {
        Engine.Reset();
        Screen.width = 1080;
        Screen.height = 1920;
        Engine.Scenes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes.txt"));
        Engine.SceneLoaded = Fill;
        Engine.PrefsFile = prefsFile;
        Add(new GameObject("MobileQuit"), typeof(MobileQuit));
        Run(1);
        Application.LoadLevel(scene);
        Run(1);
        return Report();
    }

    // The scene: a main camera, the component named as the scene and, in a level, the diver and its HUD.
    static void Fill(int index, string name)
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        Add(camera, typeof(Camera));
        Type own = Script(name);
        if (own != null && name.Length > 0)
        {
            Add(new GameObject(name), own);
        }
        if (index >= 20 && index <= 56)
        {
            GameObject player = new GameObject("Player");
            Add(player, typeof(CharacterController));
            Add(player, typeof(SideScroller));
            foreach (string hud in huds)
            {
                GameObject o = new GameObject(hud);
                Add(o, typeof(GUIText));
                Add(o, Script(hud));
            }
        }
    }

    static Type Script(string name)
    {
        return game.GetTypes().Concat(typeof(Camera).Assembly.GetTypes())
            .FirstOrDefault(t => typeof(Component).IsAssignableFrom(t) && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    // Adds a component and gives its unset public art and prefab fields blank placeholders.
    public static Component Add(GameObject go, Type type)
    {
        Component c = go.GetComponent(type) ?? go.AddComponent(type);
        foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = f.GetValue(c);
            if (f.FieldType.IsArray && Placeholder(f.FieldType.GetElementType(), f.Name) != null)
            {
                Array array = (Array)value ?? Array.CreateInstance(f.FieldType.GetElementType(), 37);
                for (int i = 0; i < array.Length; i++)
                {
                    if (!(UnityEngine.Object)array.GetValue(i))
                    {
                        array.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + i), i);
                    }
                }
                f.SetValue(c, array);
            }
            else if (value == null)
            {
                f.SetValue(c, Placeholder(f.FieldType, f.Name));
            }
        }
        return c;
    }

    static object Placeholder(Type type, string name)
    {
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = name };
        }
        if (type == typeof(Texture) || type == typeof(Texture2D))
        {
            return new Texture2D(128, 128) { name = name };
        }
        if (type == typeof(GUISkin))
        {
            return new GUISkin { name = name };
        }
        if (type == typeof(GameObject))
        {
            GameObject prefab = Engine.MakePrefab(name);
            prefab.AddComponent<Rigidbody>();
            prefab.AddComponent<Collider>();
            return prefab;
        }
        return null;
    }

    // Runs one command and returns what happened and the last GUI pass.
    public static string Do(string command)
    {
        string[] w = Words(command);
        switch (w[0])
        {
            case "wait":
                Run((int)Math.Round(Number(w[1]) * 60));
                break;
            case "click":
                GuiEntry button = Engine.Gui.Where(e => e.kind == "button").ElementAtOrDefault(int.Parse(w[1]) - 1);
                if (button == null)
                {
                    return "no button " + w[1] + "\n";
                }
                Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
                Run(1);
                break;
            case "tap":
                Engine.Click(Number(w[1]), Number(w[2]));
                Run(1);
                break;
            case "mouse":
                Engine.MoveMouse(Number(w[1]), Number(w[2]));
                break;
            case "key":
                KeyCode key = Enum.Parse<KeyCode>(w[1], true);
                Engine.Press(key);
                if (w.Length > 2)
                {
                    Engine.Held.Add(key);
                    Run(Math.Max(1, (int)Math.Round(Number(w[2]) * 60)));
                    Engine.Held.Remove(key);
                }
                else
                {
                    Run(1);
                }
                break;
            case "axis":
                Engine.Axes[w[1]] = Number(w[2]);
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
                break;
            case "add":
                GameObject go = new GameObject(w[1]);
                foreach (string name in w.Skip(2))
                {
                    if (name.StartsWith("#"))
                    {
                        go.tag = name.Substring(1);
                    }
                    else if (Script(name) == null)
                    {
                        return "no component " + name + "\n";
                    }
                    else
                    {
                        Add(go, Script(name));
                    }
                }
                break;
            case "set":
                return Set(w[1], w[2], w[3]) + Report();
            case "touch":
                GameObject target = GameObject.Find(w[1]);
                GameObject other = new GameObject(w[2]);
                other.tag = w[2];
                other.transform.position = target.transform.position;
                target.SendMessage("OnTriggerEnter", other.AddComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                Run(1);
                break;
            case "load":
                Application.LoadLevel(w[1]);
                Run(1);
                break;
            case "show":
                StringBuilder s = new StringBuilder();
                foreach (GameObject o in Engine.Objects)
                {
                    s.Append(o.name + " [" + o.tag + "] " + o.transform.position + ": " + string.Join(", ", o.GetComponents<Component>().Select(c => c.GetType().Name)) + "\n");
                }
                return s + Report();
            case "prefs":
                return string.Join("\n", Engine.Prefs) + "\n";
            default:
                return "unknown command: " + w[0] + "\n";
        }
        return Report();
    }

    // Runs frames; when the last one loads a scene, one more, so that the new scene draws.
    static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            int loads = Engine.Events.Count(e => e.StartsWith("scene: "));
            Engine.Frame();
            if (i == frames - 1 && Engine.Events.Count(e => e.StartsWith("scene: ")) > loads)
            {
                Engine.Frame();
            }
        }
    }

    static string Set(string objectName, string member, string text)
    {
        GameObject go = GameObject.Find(objectName);
        string[] parts = member.Split('.');
        Component c = go == null ? null : go.GetComponent(Script(parts[0]));
        if (c == null)
        {
            return "no " + member + " on " + objectName + "\n";
        }
        Type type = c.GetType();
        FieldInfo f = type.GetField(parts[1]);
        PropertyInfo p = type.GetProperty(parts[1]);
        if (f == null && p == null)
        {
            return "no member " + member + "\n";
        }
        Type t = f != null ? f.FieldType : p.PropertyType;
        object value = Value(t, text);
        if (f != null)
        {
            f.SetValue(c, value);
        }
        else
        {
            p.SetValue(c, value);
        }
        return string.Empty;
    }

    static object Value(Type t, string text)
    {
        if (text == "none")
        {
            return null;
        }
        if (t == typeof(Vector3) || t == typeof(Quaternion))
        {
            float[] v = text.Split(',').Select(Number).ToArray();
            if (t == typeof(Vector3))
            {
                return new Vector3(v[0], v[1], v[2]);
            }
            Transform turn = new Transform();
            turn.Rotate(v[0], v[1], v[2]);
            return turn.rotation;
        }
        if (t.IsEnum)
        {
            return Enum.Parse(t, text, true);
        }
        if (t == typeof(string))
        {
            return text;
        }
        if (t.IsPrimitive)
        {
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
        GameObject o = GameObject.Find(text);
        return t == typeof(GameObject) ? o : o.GetComponent(t);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string[] Words(string command)
    {
        return command.Split('"').SelectMany((part, i) => i % 2 == 1 ? new[] { part } : part.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray();
    }

    // What happened since the last report, then the last GUI pass with the buttons numbered.
    public static string Report()
    {
        StringBuilder s = new StringBuilder();
        foreach (string e in Engine.Events)
        {
            s.Append(e + "\n");
        }
        Engine.Events.Clear();
        int n = 0;
        foreach (GuiEntry e in Engine.Gui)
        {
            string number = e.kind == "button" ? "[" + ++n + "]" : "   ";
            string color = e.color.ToString() == "white" ? string.Empty : " " + e.color;
            s.Append("  " + number + " " + e.kind + " \"" + (e.text ?? string.Empty).Replace("\n", "\\n") + "\" " + e.rect + color + "\n");
        }
        return s.ToString();
    }
}
