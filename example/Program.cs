// Does Unity's part for Fishing: builds its scene as the inspector would and runs its frames.
// Arguments: screen width and height (800 600), and optionally the clock time in seconds.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		bool sized = args.Length > 1;
		var f = Build(sized ? int.Parse(args[0]) : 800, sized ? int.Parse(args[1]) : 600, args.Length > 2 ? float.Parse(args[2]) : null);
		string last = null;
		foreach (var (t, shown) in Run(f))
			if (last != (last = string.Join("; ", shown)))
				Console.WriteLine($"{t:0.000}s {last}");
	}

	public static Fishing Build(int width, int height, float? clockTime = null)
	{
		Screen.width = width;
		Screen.height = height;
		Time.time = 0;
		Host.Frame.Clear();
		var f = new GameObject { name = "Fishing" }.AddComponent<Fishing>();
		f.gameObject.AddComponent<AudioSource>();
		f.AudObject = new GameObject { name = "Music" };
		f.AudObject.AddComponent<AudioSource>();
		// blank placeholder assets, named after their fields
		foreach (var n in "ImgFive ImgFour ImgThree ImgTwo ImgOne ImgGo CDAudio CDGo FishingMusic".Split())
		{
			var field = typeof(Fishing).GetField(n);
			var asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
			asset.name = n;
			field.SetValue(f, asset);
		}
		if (clockTime != null)
			f.clockTime = clockTime.Value;
		return f;
	}

	// Start, then frames of 1/30 s until the clock has run and stopped; what each frame played and drew.
	public static List<(float t, string[] shown)> Run(Fishing f)
	{
		void Call(string name) => typeof(Fishing).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
		var frames = new List<(float, string[])>();
		bool counted = false;
		Call("Start");
		for (int i = 0; !counted || f.CountDown; i++)
		{
			Time.time = i / 30f;
			Time.deltaTime = 1 / 30f;
			Call("Update");
			f.ResumeCoroutines();
			Call("OnGUI");
			frames.Add((Time.time, Host.Frame.ToArray()));
			Host.Frame.Clear();
			counted |= f.CountDown;
		}
		return frames;
	}
}
