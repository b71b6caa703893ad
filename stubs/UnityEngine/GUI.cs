// Stand-in for the Unity engine's immediate-mode GUI: labels are kept for the host to read, not drawn.
namespace UnityEngine
{
    public enum TextAnchor { UpperLeft }

    public class GUIStyleState { public Color textColor = Color.white; }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static int depth;
        public static Color color = Color.white;
        public static void Label(Rect position, string text, GUIStyle style) => EngineHost.Labels.Add((text, style.normal.textColor));
    }

    public static class GUILayout
    {
        public static void Label(string text) => EngineHost.Labels.Add((text, GUI.color));
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
    }
}
