// Stand-in for UnityEngine's application, screen, time, input, log and immediate-mode GUI.
// The GUI renders nothing: it records what it is asked to draw, and a button answers this frame's click.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { Android, IPhonePlayer }
	public enum SystemLanguage { English, Russian, German, French, Spanish, Unknown }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Application
	{
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CoinPusher");
		// As on Android, the streaming assets lie inside the package: they are reached by URL, through WWW.
		public static string streamingAssetsPath = "jar:file://" + Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		/// <summary>
		/// Fixed at Android in this stub, unlike Unity, which reports the real platform.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage = Enum.TryParse(CultureInfo.CurrentUICulture.Parent.EnglishName, out SystemLanguage l) ? l : SystemLanguage.Unknown;

		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}

		public static AsyncOperation LoadLevelAsync(string name) { return Engine.LoadAsync(name); }
		/// <summary>
		/// Only logs the URL; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public class WWW
	{
		public readonly string text;
		public bool isDone { get { return true; } }
		/// <summary>
		/// Reads the local file at once, dropping a leading "jar:", so isDone is always true;
		/// Unity's WWW downloads asynchronously.
		/// </summary>
		public WWW(string url) { text = File.ReadAllText(new Uri(url.StartsWith("jar:") ? url.Substring(4) : url).LocalPath); }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size unless the fields are reassigned, unlike Unity's live screen size.
		/// </summary>
		public static int width = 640, height = 1136;
	}

	public static class Time
	{
		public static float time, deltaTime = 0.02f;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool click;
		internal static Vector3 mouse;
		internal static Touch[] touchList = new Touch[0];
		/// <summary>
		/// Only button 0 can ever report a press here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return click && button == 0; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static Touch[] touches { get { return touchList; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUIContent { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		// What was drawn in the last frame, in order: a text, or a texture's name in brackets (with its turn).
		public static readonly List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();
		internal static bool clickUsed;

		static void Draw(Rect rect, string text)
		{
			if (!string.IsNullOrEmpty(text)) drawn.Add(new KeyValuePair<string, Rect>(text, rect));
		}

		static string Name(Texture image)
		{
			if (!image) return null;
			int angle = (int)Math.Round(Math.Atan2(matrix.m10, matrix.m00) * 180 / Math.PI);
			return "[" + image.name + (angle != 0 ? " " + angle + "deg" : "") + "]";
		}

		// True once a frame, for the first button under the click (GUI rects start top left).
		static bool Pressed(Rect rect)
		{
			if (!Input.click || clickUsed || !rect.Contains(new Vector2(Input.mouse.x, Screen.height - Input.mouse.y))) return false;
			return clickUsed = true;
		}

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Draw(rect, string.IsNullOrEmpty(text) ? Name(style.normal.background) : text);
			return Pressed(rect);
		}

		public static bool Button(Rect rect, Texture image, GUIStyle style)
		{
			Draw(rect, Name(image));
			return Pressed(rect);
		}

		public static void Label(Rect rect, Texture image) { Draw(rect, Name(image)); }
		/// <summary>
		/// The style is ignored, as nothing is rendered.
		/// </summary>
		public static void Label(Rect rect, string text, GUIStyle style) { Draw(rect, text); }
		public static void DrawTexture(Rect rect, Texture image) { Draw(rect, Name(image)); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float a = angle * (float)Math.PI / 180, c = (float)Math.Cos(a), s = (float)Math.Sin(a);
			Matrix4x4 turn = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c, m03 = pivot.x - c * pivot.x + s * pivot.y, m13 = pivot.y - s * pivot.x - c * pivot.y };
			GUI.matrix = turn * GUI.matrix;
		}
	}
}
