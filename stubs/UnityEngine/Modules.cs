// Stand-in for the Unity engine's modules that the scripts use: UI (Text, Image, Slider),
// SceneManagement, Analytics and SocialPlatforms. Plain: nothing renders, no scene content loads
// (scenes are not part of the code) and analytics events are printed, not sent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; }
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene active;

        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("Scene loaded: " + sceneName);
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("Analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(d => d.Key + ": " + d.Value)) + "}");
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
}
