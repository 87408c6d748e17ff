// A stand-in for the Unity engine, not Unity: only what Fishing.cs and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	// What was played and drawn this frame; the host reads and clears it.
	public static class Host
	{
		public static List<string> Frame = new List<string>();
	}

	public class Object
	{
		public string name;
	}

	public class AudioClip : Object { }
	public class Texture2D : Object { }

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		/// <summary>
		/// Adds a line to Host.Frame instead of playing sound.
		/// </summary>
		public void Play() => Host.Frame.Add($"{gameObject.name} plays {clip.name}");
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component
	{
		// each running routine, with the time from which it goes on
		Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();
		public void StartCoroutine(IEnumerator routine) => Resume(routine);
		public void StopCoroutine(IEnumerator routine) => routines.Remove(routine);
		/// <summary>
		/// Unlike Unity, which resumes routines itself each frame, routines here move on only when
		/// the host calls this.
		/// </summary>
		public void ResumeCoroutines()
		{
			foreach (var r in routines.Keys.ToList())
				if (routines.TryGetValue(r, out var due) && due <= Time.time)
					Resume(r);
		}
		void Resume(IEnumerator r)
		{
			if (r.MoveNext())
				routines[r] = Time.time + ((r.Current as WaitForSeconds)?.seconds ?? 0);
			else
				routines.Remove(r);
		}
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public enum TextAnchor { MiddleCenter }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() => $"{x} {y} {width} {height}";
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		/// <summary>
		/// Label and DrawTexture only add a line to Host.Frame; nothing is drawn.
		/// </summary>
		public static void Label(Rect r, string text) => Host.Frame.Add($"label {text} size {skin.label.fontSize} {skin.label.alignment} at {r}");
		public static void DrawTexture(Rect r, Texture2D image) => Host.Frame.Add($"{image.name} at {r}");
	}
}
