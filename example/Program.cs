// The start: a console host that does the engine's part for the scripts in src/, and no more. It makes
// the objects, adds the scripts, wires their fields as a scene would, and delivers frames, touches,
// clicks, triggers and collisions, as its arguments say (README.md lists them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	static readonly Type[] assets = { typeof(AnimationClip), typeof(AudioClip), typeof(Texture), typeof(Font) };
	static readonly HashSet<GameObject> started = new HashSet<GameObject>();

	public static void Main(string[] args)
	{
		Run(args);
		foreach (GameObject objeto in GameObject.scene)
			Console.WriteLine(Describe(objeto));
	}

	/// <summary>Makes the scene's camera, then reads the arguments in order.</summary>
	public static void Run(params string[] args)
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
		foreach (string arg in args)
			Do(arg);
	}

	public static void Do(string arg)
	{
		string[] parts = arg.Split('=', 2);
		string value = parts.Length > 1 ? parts[1] : null;
		Type script = typeof(vidas).Assembly.GetType(arg);
		if (script != null && script.IsSubclassOf(typeof(MonoBehaviour)))
		{
			Add(script);
			return;
		}
		switch (parts[0])
		{
			case "frame": Frames(value == null ? 1 : int.Parse(value)); break;
			case "enter": Send("OnTriggerEnter", Find(value).collider); break;
			case "stay": Send("OnTriggerStay", Find(value).collider); break;
			case "exit": Send("OnTriggerExit", Find(value).collider); break;
			case "hit": Send("OnCollisionEnter", new Collision(Find(value))); break;
			case "touch" when value == "": Input.touches = new Touch[0]; break;
			case "touch":
				Vector3 touch = Point(value);
				Input.touches = Input.touches.Append(new Touch { position = new Vector2(touch.x, touch.y) }).ToArray();
				break;
			case "click":
				Input.mousePosition = Point(value);
				Input.buttonDown = "Fire1";
				break;
			case "at": Find(value.Split('=')[0]).transform.position = Point(value.Split('=')[1]); break;
			case "speed": Find(value.Split('=')[0]).rigidbody.velocity = Point(value.Split('=')[1]); break;
			case "pref": PlayerPrefs.SetInt(value, 1); break;
			default:
				if (value == null || !Set(parts[0], value)) Console.WriteLine("unknown script or argument: " + arg);
				break;
		}
	}

	/// <summary>A new object of the script's name gets it; its empty fields are wired, then it wakes.</summary>
	static void Add(Type type)
	{
		var objeto = new GameObject(type.Name);
		Component script = objeto.AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))
				field.SetValue(script, Parse(field.FieldType, field.Name));
			else if (assets.Contains(field.FieldType))
			{
				var asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
		}
		objeto.SendMessage("Awake");
	}

	/// <summary>Each frame: Start for objects not yet started, Update, FixedUpdate, on every active object; then time moves on.</summary>
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			foreach (string message in new[] { "Start", "Update", "FixedUpdate" })
				foreach (GameObject objeto in GameObject.scene.ToArray())
					if (objeto.activeSelf && GameObject.scene.Contains(objeto) && (message != "Start" || started.Add(objeto)))
						objeto.SendMessage(message);
			Input.buttonDown = null;
			Time.time += Time.deltaTime;
			UnityEngine.Object.DestroyDue();
		}
	}

	/// <summary>To every object still in the scene.</summary>
	static void Send(string message, object value)
	{
		foreach (GameObject objeto in GameObject.scene.ToArray())
			if (GameObject.scene.Contains(objeto))
				objeto.SendMessage(message, value);
	}

	/// <summary>FIELD or Script.FIELD: that public field of every script in the scene that has it.</summary>
	static bool Set(string key, string value)
	{
		string[] names = key.Split('.');
		bool found = false;
		foreach (MonoBehaviour script in GameObject.scene.SelectMany(objeto => objeto.scripts).ToList())
		{
			FieldInfo field = script.GetType().GetField(names[^1]);
			if (field == null || names.Length > 1 && script.GetType().Name != names[0]) continue;
			field.SetValue(script, Parse(field.FieldType, value));
			found = true;
		}
		return found;
	}

	static object Parse(Type type, string value)
	{
		if (type != typeof(GameObject) && type != typeof(Transform)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		GameObject objeto = GameObject.scene.Find(o => o.name == value) ?? new GameObject(value) { tag = value };
		return type == typeof(GameObject) ? objeto : objeto.transform;
	}

	static GameObject Find(string name) => (GameObject)Parse(typeof(GameObject), name);

	static Vector3 Point(string text)
	{
		float[] n = text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
	}

	static string Describe(GameObject objeto)
	{
		string line = $"{objeto.name} tag={objeto.tag} {(objeto.activeSelf ? "active" : "inactive")} position={objeto.transform.position} angles={objeto.transform.eulerAngles} velocity={objeto.rigidbody.velocity}";
		if (objeto.renderer.material.mainTexture != null) line += " texture=" + objeto.renderer.material.mainTexture.name;
		if (objeto.guiText.text != null) line += " text=" + objeto.guiText.text;
		return line;
	}
}
