// Stand-in for the Unity engine's immediate GUI (GUI and GUILayout for OnGUI): the controls drawn in a frame
// are recorded, and a button is pressed in the frame the host presses the button with that text.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal static List<string> s_listDrawn = new List<string>();
		internal static string s_sPressed;

		// Host side: what the last frame drew, and a press for the next one
		public static IList<string> Drawn { get { return s_listDrawn.AsReadOnly(); } }
		public static void Press(string text) { s_sPressed = text; }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			s_listDrawn.Add("window \"" + text + "\"");
			func(id);
			return clientRect;
		}

		public static bool Button(Rect position, string text) { return GUILayout.Button(text); }
	}

	public static class GUILayout
	{
		public static void Label(string text) { GUI.s_listDrawn.Add("label \"" + text + "\""); }

		public static bool Button(string text)
		{
			GUI.s_listDrawn.Add("button \"" + text + "\"");
			return text == GUI.s_sPressed;
		}

		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}
}
