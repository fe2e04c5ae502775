// A stand-in for the Unity engine: only the members that MainMenu.cs calls. The host hands an OnGUI
// pass a click through GUI.click; a pass with no click is a repaint that writes every control to
// standard output. Effects (scene loads, stored values, quality, URLs, quit) each write one line.
using System;

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// This stub only writes a line and loads nothing, unlike Unity, which loads the named
        /// scene.
        /// </summary>
        public static void LoadScene(string sceneName) { Console.WriteLine("SceneManager.LoadScene " + sceneName); }
    }
}

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class ExecuteInEditMode : Attribute { }

    public class Texture2D { }

    public class GUIStyle { }

    public class GUISkin { }

    public class GUILayoutOption
    {
        public float height;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

        public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720 here, unlike Unity, where Screen.width and
        /// Screen.height report the actual window size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class GUI
    {
        static (float x, float y)? pending;
        static bool used;

        // The host's click for the next OnGUI pass, in screen pixels from the top left; null for a repaint.
        public static (float x, float y)? click
        {
            get { return pending; }
            set { pending = value; used = false; }
        }

        public static GUISkin skin;

        // Draws the control on a repaint; on a click pass, the first control that holds the click takes it.
        internal static bool Take(string kind, Rect position, string text)
        {
            if (pending == null)
            {
                Console.WriteLine((kind + " " + position + " " + text).TrimEnd());
                return false;
            }
            if (used || kind == "Label" || !position.Contains(pending.Value.x, pending.Value.y))
                return false;
            return used = true;
        }

        public static void Label(Rect position, string text, GUIStyle style) { Take("Label", position, text); }

        public static bool Button(Rect position, string text, GUIStyle style) { return Take("Button", position, text); }

        public static bool Button(Rect position, Texture2D image) { return Take("Button", position, ""); }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            if (!Take("Slider", position, value.ToString()))
                return value;
            return leftValue + (pending.Value.x - position.x) / position.width * (rightValue - leftValue);
        }
    }

    public static class GUILayout
    {
        static Rect area;
        static float top;

        public static void BeginArea(Rect screenRect)
        {
            area = screenRect;
            top = screenRect.y;
        }

        public static void BeginVertical() { }

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            float height = options[0].height;
            top += height;
            return GUI.Take("Button", new Rect(area.x, top - height, area.width, height), text);
        }

        public static GUILayoutOption Height(float height) { return new GUILayoutOption { height = height }; }

        public static void EndVertical() { }

        public static void EndArea() { }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// The list is fixed here, while in Unity the names come from the project's quality
        /// settings.
        /// </summary>
        public static string[] names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            Console.WriteLine("QualitySettings.SetQualityLevel " + index + " " + names[index]);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// This stub only writes a line and stores nothing, unlike Unity, which keeps the value for
        /// later reads.
        /// </summary>
        public static void SetInt(string key, int value) { Console.WriteLine("PlayerPrefs.SetInt " + key + " " + value); }
    }

    public static class Application
    {
        public static string identifier = "com.example.game";
        public static bool quitCalled;

        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }

        public static void Quit()
        {
            quitCalled = true;
            Console.WriteLine("Application.Quit");
        }
    }
}
