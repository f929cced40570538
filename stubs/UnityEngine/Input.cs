// Stand-in for the Unity engine's Input and GUI: the host sets touches, keys and tilt each frame;
// the mouse mirrors the first touch as on Android. GUI draws nothing; RepeatButton answers held
// touches inside its rect.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		Mouse0 = 323
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static Touch[] touchList = new Touch[0];
		static bool mouseHeld, mouseDown, mouseUp;

		public static Vector3 acceleration;
		public static Vector3 mousePosition;

		public static Touch[] touches { get { return touchList; } }
		public static int touchCount { get { return touchList.Length; } }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		/// <summary>Horizontal follows the tilt's x and Vertical its y, within -1 to 1.</summary>
		public static float GetAxis(string axis)
		{
			if (axis == "Horizontal") return Mathf.Clamp(acceleration.x, -1f, 1f);
			if (axis == "Vertical") return Mathf.Clamp(acceleration.y, -1f, 1f);
			return 0f;
		}

		// ---- set by the host ----

		public static void PressKey(KeyCode key)
		{
			if (held.Add(key)) down.Add(key);
		}

		public static void ReleaseKey(KeyCode key)
		{
			if (held.Remove(key)) up.Add(key);
		}

		/// <summary>The touches of this frame; the mouse follows the first one.</summary>
		public static void SetTouches(params Touch[] list)
		{
			touchList = list;
			if (!System.Array.Exists(list, t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)) GUIUtility.hotControl = 0;
			if (list.Length == 0)
			{
				if (mouseHeld) mouseUp = true;
				mouseHeld = false;
				return;
			}
			Touch t = list[0];
			mousePosition = t.position;
			if (t.phase == TouchPhase.Began) { mouseDown = true; mouseHeld = true; }
			else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { mouseUp = true; mouseHeld = false; }
			else mouseHeld = true;
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			mouseDown = false;
			mouseUp = false;
		}

		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			touchList = new Touch[0];
			mouseHeld = false;
			acceleration = Vector3.zero;
			mousePosition = Vector3.zero;
		}
	}

	public static class GUI
	{
		public static Color color = Color.white;

		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>True while a held touch lies inside the rect (GUI rects have their origin top-left).</summary>
		public static bool RepeatButton(Rect position, string text, string style)
		{
			foreach (Touch t in Input.touches)
			{
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
				Vector2 guiPoint = new Vector2(t.position.x, Screen.height - t.position.y);
				if (position.Contains(guiPoint))
				{
					GUIUtility.hotControl = 1;
					return true;
				}
			}
			return false;
		}
	}

	public static class GUIUtility
	{
		public static int hotControl;
	}
}
