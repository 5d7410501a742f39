// Stand-in for the Unity engine, its UI and Unity Ads, hosts that are not rebuilt here: only the
// members that the game's scripts and the example host call, doing plain work without a renderer.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of the game's scripts and of the UI components.
    /// </summary>
    public class MonoBehaviour
    {
        public Transform transform = new Transform();
    }

    /// <summary>
    /// Position of a scene object.
    /// </summary>
    public class Transform
    {
        public Vector2 localPosition;
    }

    /// <summary>
    /// A 2D position.
    /// </summary>
    public record struct Vector2(float x, float y);

    /// <summary>
    /// A colour with alpha.
    /// </summary>
    public record struct Color(float r, float g, float b, float a);

    /// <summary>
    /// A scene object that can be shown or hidden.
    /// </summary>
    public class GameObject
    {
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    /// <summary>
    /// The art is not in this project: every sprite is a blank placeholder that carries its path.
    /// </summary>
    public class Sprite
    {
        public string name;
    }

    /// <summary>
    /// Loads art by its path.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Sprite, new()
        {
            return new T { name = path };
        }
    }

    /// <summary>
    /// Keeps its keys in a small file in the working directory, read and written on each call, so
    /// that they are there again after a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string file = "PlayerPrefs.txt";

        static Dictionary<string, int> Read()
        {
            if (!File.Exists(file))
                return new Dictionary<string, int>();
            return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key)
        {
            return Read().TryGetValue(key, out int value) ? value : 0;
        }
    }

    /// <summary>
    /// Records the level asked for and the quit; the host acts on them after the call returns, as
    /// Unity does at the end of the frame.
    /// </summary>
    public static class Application
    {
        public static string requestedLevel;
        public static bool quitRequested;

        public static void LoadLevel(string name)
        {
            requestedLevel = name;
        }

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    /// <summary>
    /// Random numbers; Range(min, max) excludes max.
    /// </summary>
    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    /// <summary>
    /// The length of the current frame, set by the host.
    /// </summary>
    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>
    /// Prints the game's log.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            System.Console.WriteLine("ERROR " + message);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI label.
    /// </summary>
    public class Text : MonoBehaviour
    {
        public string text;
    }

    /// <summary>
    /// A UI image, white until coloured.
    /// </summary>
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// A UI button with its image.
    /// </summary>
    public class Button : MonoBehaviour
    {
        public Image image = new Image();
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// How an ad ended.
    /// </summary>
    public enum ShowResult { Failed, Skipped, Finished }

    /// <summary>
    /// Where a rewarded ad reports how it ended.
    /// </summary>
    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    /// <summary>
    /// Stand-in for Unity Ads: always ready; an ad "shown" is printed, and a rewarded one is
    /// reported as watched to the end.
    /// </summary>
    public static class Advertisement
    {
        public static bool IsReady(string placementId = null)
        {
            return true;
        }

        public static void Show()
        {
            System.Console.WriteLine("Advertisement shown");
        }

        public static void Show(string placementId, ShowOptions options)
        {
            System.Console.WriteLine("Advertisement shown: " + placementId);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
