// Stand-in for Unity's engine, written from what the scripts in src/ call: Unity is not rebuilt here.
// Input, time, levels, saved keys, animation, sound and assets: nothing is rendered or heard, and
// each call with an effect outside the script prints one line, "<object> <Call> <argument>".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Set by the host.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Vector3 mousePosition;

		/// <summary>The button that the host pressed in this frame.</summary>
		public static string buttonDown;

		public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f, time;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Application
	{
		public static string loadedLevelName = "level";

		/// <summary>There are no scene files: every object not kept by DontDestroyOnLoad leaves, and the level comes up empty.</summary>
		public static void LoadLevel(string name)
		{
			Debug.Say("Application", "LoadLevel", name);
			loadedLevelName = name;
			GameObject.scene.RemoveAll(objeto => !objeto.kept);
		}

		public static void OpenURL(string url) => Debug.Say("Application", "OpenURL", url);

		public static void Quit() => Debug.Say("Application", "Quit");
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Debug.Say("PlayerPrefs", "SetInt", key + " " + value);
		}

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteKey(string key)
		{
			values.Remove(key);
			Debug.Say("PlayerPrefs", "DeleteKey", key);
		}

		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Say("Debug", "Log", message);

		/// <summary>The renderer is not rebuilt: lines are not drawn.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color = default) { }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color = default) { }

		internal static void Say(string who, string call, object argument = null) => Console.WriteLine($"{who} {call} {argument}".TrimEnd());
	}

	public class Animation : Component
	{
		public readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

		/// <summary>What plays: the clip's name, "default" when Play named none, null once stopped.</summary>
		public string playing;

		public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;

		public void Play(string animation = "default")
		{
			playing = animation;
			Debug.Say(name, "Play", animation);
		}

		public void Stop(string animation = null)
		{
			if (animation == null || animation == playing) playing = null;
			Debug.Say(name, "Stop", animation);
		}
	}

	public class AudioSource : Component
	{
		/// <summary>The clips played, in order.</summary>
		public readonly List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip.name);
			Debug.Say(name, "PlayOneShot", clip.name);
		}
	}

	public class AnimationClip : Object { }

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Font : Object
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Component
	{
		public string text;
	}
}

namespace Boo.Lang
{
	/// <summary>The scripts only import Boo.Lang; a namespace exists across assemblies only when it holds a type.</summary>
	internal class Placeholder { }
}
