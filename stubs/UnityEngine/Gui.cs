// A plain stand-in for the Unity engine, written from what src/ calls: the immediate-mode GUI, textures
// and sound, recorded for the driver to read.
namespace UnityEngine
{
    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];

        public GUIStyle FindStyle(string styleName)
        {
            return System.Array.Find(customStyles, s => s.name == styleName);
        }
    }

    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
        static GUISkin _skin;

        public static Color color = Color.white;

        // Falls back to the default skin when set to null.
        public static GUISkin skin { get { return _skin ?? defaultSkin; } set { _skin = value; } }

        public static bool Button(Rect position, string text)
        {
            Engine.Draw("button", position, text);
            return Engine.Clicked(position);
        }

        public static bool Button(Rect position, Texture image)
        {
            return Button(position, Name(image));
        }

        public static void Label(Rect position, string text)
        {
            Engine.Draw("label", position, text);
        }

        public static void Box(Rect position, string text)
        {
            Engine.Draw("box", position, text);
        }

        // A style that the skin lacks (null) draws as the default.
        public static void Box(Rect position, string text, GUIStyle style)
        {
            Engine.Draw(style == null ? "box" : "box " + style.name, position, text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Draw("texture", position, Name(image));
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect = 0)
        {
            DrawTexture(position, image);
        }

        static string Name(Texture image)
        {
            return image ? image.name : "none";
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
    }

    public class GUIText : Behaviour
    {
        public string text = string.Empty;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play()
        {
            if (clip)
            {
                Engine.Events.Add("sound: " + clip.name);
            }
        }
    }
}
