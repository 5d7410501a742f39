// Plays the Unity engine's part, which is not rebuilt here: loads a scene's scripts, runs their
// Awake, Start and Update, and presses the buttons named on the command line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: its scene table stands in for the scene files, which are not in this project.
/// </summary>
public static class Host
{
    public static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        { "sceneSplash", new[] { typeof(scriptSplash) } },
        { "sceneKarakterCreator", new[] { typeof(scriptKarakterCreator), typeof(script_karakter) } },
        { "sceneMain", new[] { typeof(scriptMain), typeof(scriptSetScene), typeof(scriptHUD) } },
        { "sceneBarber", new[] { typeof(script_barber), typeof(script_karakter), typeof(scriptSetScene) } },
        { "sceneSupplement", new[] { typeof(scriptSupplement), typeof(scriptHUD) } }
    };

    public static string scene;
    public static List<MonoBehaviour> scripts;

    public static int Main(string[] args)
    {
        Load("sceneSplash");
        foreach (string word in args)
        {
            if (!Step(word))
            {
                Console.Error.WriteLine(scene + ": no script answers " + word);
                return 1;
            }
            Print(scene + " after " + word);
            if (Application.quitRequested)
                break;
        }
        return 0;
    }

    /// <summary>
    /// Creates the scene's scripts, gives each public field a fresh object as the scene's objects
    /// would be, then calls Awake on all of them and Start on all.
    /// </summary>
    public static void Load(string name)
    {
        scene = name;
        Application.requestedLevel = null;
        scripts = scenes.GetValueOrDefault(name, Type.EmptyTypes).Select(type => (MonoBehaviour)Activator.CreateInstance(type)).ToList();
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                field.SetValue(script, Activator.CreateInstance(field.FieldType));
            if (script is scriptSplash splash)
                splash.reklam.SetActive(false);
        }
        Send("Awake");
        Send("Start");
        Print("loaded " + name);
    }

    /// <summary>
    /// Presses a button (a public method, with a number after a colon as its argument) or runs
    /// Update frames of 0.1 s for wait:SECONDS; false when no script of the scene answers.
    /// </summary>
    public static bool Step(string word)
    {
        string[] parts = word.Split(':');
        object[] arguments = parts.Skip(1).Select(part => (object)int.Parse(part)).ToArray();
        if (parts[0] == "wait")
        {
            Time.deltaTime = 0.1f;
            for (int frame = 0; frame < (int)arguments[0] * 10; frame++)
            {
                Send("Update");
                EndFrame();
            }
            return true;
        }
        MonoBehaviour target = scripts.FirstOrDefault(script => script.GetType().GetMethod(parts[0], BindingFlags.Public | BindingFlags.Instance) != null);
        if (target == null)
            return false;
        target.GetType().GetMethod(parts[0], BindingFlags.Public | BindingFlags.Instance).Invoke(target, arguments);
        EndFrame();
        return true;
    }

    static void EndFrame()
    {
        if (Application.requestedLevel != null)
            Load(Application.requestedLevel);
    }

    static void Send(string message)
    {
        foreach (MonoBehaviour script in scripts)
            script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null);
    }

    static void Print(string heading)
    {
        Console.WriteLine("== " + heading);
        foreach (MonoBehaviour script in scripts)
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                Console.WriteLine("  " + script.GetType().Name + "." + field.Name + ": " + Describe(field.GetValue(script)));
        Console.WriteLine("  scriptDatas: " + string.Join(", ", typeof(scriptDatas).GetFields().Select(field => field.Name + "=" + field.GetValue(null))));
    }

    static string Describe(object value)
    {
        switch (value)
        {
            case Text text: return text.text;
            case Button button: return Describe(button.image);
            case Image image: return image.sprite?.name + " " + image.color + " " + image.transform.localPosition;
            case GameObject gameObject: return gameObject.activeSelf ? "active" : "hidden";
        }
        return null;
    }
}
