// Stand-in for Unity's engine, written from what the scripts in src/ call: Unity is not rebuilt here.
// The scene's objects and their components, doing the engine's plain work.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static readonly List<(GameObject objeto, float at)> due = new List<(GameObject, float)>();

		public virtual string name { get; set; }

		/// <summary>A GameObject leaves the scene now, or t seconds of game time later.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			if (!(obj is GameObject objeto)) return;
			if (t > 0) due.Add((objeto, Time.time + t));
			else objeto.Leave();
		}

		/// <summary>The host's part, after each frame: the Destroys whose time has come take effect.</summary>
		public static void DestroyDue()
		{
			foreach (var d in due.FindAll(d => d.at <= Time.time))
			{
				due.Remove(d);
				d.objeto.Leave();
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
			Debug.Say(target.name, "DontDestroyOnLoad");
		}
	}

	public class GameObject : Object
	{
		/// <summary>The objects in the scene, in the order they joined it.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		/// <summary>The scripts added to it, in order.</summary>
		public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		readonly Dictionary<Type, Component> parts = new Dictionary<Type, Component>();
		internal bool kept;

		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public Transform transform => Part<Transform>();
		public Rigidbody rigidbody => Part<Rigidbody>();
		public Animation animation => Part<Animation>();
		public AudioSource audio => Part<AudioSource>();
		public Collider collider => Part<Collider>();
		public Renderer renderer => Part<Renderer>();
		public GUIText guiText => Part<GUIText>();
		public Camera camera => Part<Camera>();

		T Part<T>() where T : Component, new()
		{
			if (!parts.TryGetValue(typeof(T), out Component part))
				parts[typeof(T)] = part = new T { gameObject = this };
			return (T)part;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Debug.Say(name, "SetActive", value);
		}

		/// <summary>Adds a script; its Awake comes from the host once its fields are wired.</summary>
		public Component AddComponent(Type componentType)
		{
			var script = (MonoBehaviour)Activator.CreateInstance(componentType);
			script.gameObject = this;
			scripts.Add(script);
			return script;
		}

		/// <summary>Calls the method on each script that has it, public or not, with value if it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in scripts.ToArray())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}

		public static GameObject Find(string name) => scene.Find(objeto => objeto.activeSelf && objeto.name == name);

		public static GameObject FindWithTag(string tag) => scene.Find(objeto => objeto.activeSelf && objeto.tag == tag);

		internal void Leave()
		{
			if (scene.Remove(this)) Debug.Say(name, "Destroy");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Collider collider => gameObject.collider;
		public Renderer renderer => gameObject.renderer;
		public GUIText guiText => gameObject.guiText;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>In degrees, the same rotation.</summary>
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Moves along its own axes.</summary>
		public void Translate(Vector3 translation) => position = position + rotation * translation;
	}
}
