// Stand-in for the Unity engine, which is not served here: a plain scene with the members that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	/// <summary>
	/// Removes a GameObject from the list at once and ignores a Component, unlike Unity, which also
	/// destroys components and waits until the end of the frame.
	/// </summary>
	public static void Destroy (Object obj) => GameObject.scene.Remove (obj as GameObject);

	public static T FindObjectOfType<T> () where T : Component => GameObject.scene.Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
}

public class MonoBehaviour : Component { }

public class GameObject : Object {
	internal static readonly List<GameObject> scene = new List<GameObject> ();
	readonly List<Component> components = new List<Component> ();
	public readonly Transform transform;
	public GameObject gameObject => this;
	public bool activeSelf { get; private set; } = true;

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform> ();
		scene.Add (this);
	}

	public void SetActive (bool value) => activeSelf = value;

	/// <summary>
	/// Inactive objects are found too, unlike Unity, which returns only active ones.
	/// </summary>
	public static GameObject Find (string name) => scene.FirstOrDefault (g => g.name == name);

	public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

	public T AddComponent<T> () where T : Component, new() {
		T component = new T { gameObject = this, name = name };
		components.Add (component);
		// Awake runs even on an inactive object, unlike Unity, which waits until the object is
		// activated.
		Call (component, "Awake");
		return component;
	}

	public void SendMessage (string methodName) => components.ForEach (component => Call (component, methodName));

	static void Call (Component component, string methodName) => component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
}

public class Transform : Component, IEnumerable {
	readonly List<Transform> children = new List<Transform> ();
	public Vector3 position;

	/// <summary>
	/// The old parent keeps the child, unlike Unity, which moves it.
	/// </summary>
	public void SetParent (Transform parent) => parent.children.Add (this);

	public Transform Find (string name) => children.FirstOrDefault (t => t.name == name);

	public IEnumerator GetEnumerator () => children.GetEnumerator ();
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
}

public class Sprite : Object { }

public class SpriteRenderer : Component {
	public Sprite sprite;
}

public class Animator : Component {
	public string state;

	public void Play (string stateName) => state = stateName;
}

// A bundle file here is text: each non-empty line names one sprite.
public class AssetBundle {
	Object[] assets;

	public static AssetBundle LoadFromFile (string path) => File.Exists (path) ? new AssetBundle { assets = File.ReadAllLines (path).Where (l => l != "").Select (l => new Sprite { name = l }).ToArray () } : null;

	public T[] LoadAllAssets<T> () where T : Object => assets.OfType<T> ().ToArray ();

	public void Unload (bool unloadAllLoadedObjects) => assets = new Object[0];
}

// No art is held here, so nothing is found.
public static class Resources {
	public static T Load<T> (string path) where T : Object => null;
}

public static class Debug {
	public static void Log (object message) => Console.WriteLine (message);
}

public static class Random {
	public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
}

public enum SystemLanguage { Chinese, English, Japanese, Unknown }

public static class Application {
	public static string loadedLevelName { get; private set; }
	public static string streamingAssetsPath => Path.Combine (AppContext.BaseDirectory, "StreamingAssets");

	// From the UI culture (LANG).
	public static SystemLanguage systemLanguage => Enum.TryParse (CultureInfo.GetCultureInfo (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;

	// The load itself is the host's part.
	public static void LoadLevel (string name) => loadedLevelName = name;
}
