// A plain stand-in for the Unity 4 engine, not Unity itself: only the members that the scripts in
// src/ call, doing the real work, and Engine, the little loop that the host (example/) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed;

	/// <summary>A copy named "NAME(Clone)" at the position, with copies of the components and their fields.</summary>
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject source=(GameObject)original;
		GameObject copy=new GameObject(source.name+"(Clone)");
		copy.active=source.active;
		foreach(Component c in source.components) {
			Component n=c is Transform ? copy.transform : copy.Add(c.GetType());
			for(Type t=c.GetType(); t!=typeof(Component); t=t.BaseType)
				foreach(FieldInfo f in t.GetFields(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.DeclaredOnly))
					f.SetValue(n,f.GetValue(c));
			Renderer r=n as Renderer;
			if(r!=null) r.material=new Material{color=r.material.color};
		}
		copy.transform.position=position;
		return copy;
	}

	/// <summary>The object gets no more messages and is removed at the end of the frame.</summary>
	public static void Destroy (Object obj) {
		obj.destroyed=true;
	}
}

public class GameObject : Object {
	internal List<Component> components=new List<Component>();
	internal bool active=true;

	public GameObject (string name) {
		this.name=name;
		Add(typeof(Transform));
		Engine.objects.Add(this);
	}

	public T AddComponent<T> () where T : Component { return (T)Add(typeof(T)); }

	internal Component Add (Type type) {
		Component c=(Component)Activator.CreateInstance(type);
		c.gameObject=this;
		components.Add(c);
		return c;
	}

	public T GetComponent<T> () where T : Component {
		foreach(Component c in components) if(c is T) return (T)c;
		return null;
	}

	public void SetActive (bool value) { active=value; }
	public bool activeSelf { get { return active; } }
	public GameObject gameObject { get { return this; } }
	public Transform transform { get { return GetComponent<Transform>(); } }
	public GUIText guiText { get { return GetComponent<GUIText>(); } }
	public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
}

public class Component : Object {
	public GameObject gameObject;
	internal bool awoken, started;
	public Transform transform { get { return gameObject.transform; } }
	public GUIText guiText { get { return gameObject.guiText; } }
	public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	public Renderer renderer { get { return gameObject.renderer; } }
}

public class Behaviour : Component {}
public class MonoBehaviour : Behaviour {}

public class Transform : Component {
	public Vector3 position;
	/// <summary>
	/// The move is along world axes here; Unity's Translate moves along the object's own rotated
	/// axes by default.
	/// </summary>
	public void Translate (float x, float y, float z) { position=new Vector3(position.x+x,position.y+y,position.z+z); }
}

public class GUIText : Behaviour {
	public string text="";
	public int fontSize;
	public Vector2 pixelOffset;
}

public class GUITexture : Behaviour {
	public Rect pixelInset;
	public Color color=new Color(0.5f,0.5f,0.5f,0.5f);

	/// <summary>The transform position (0..1 of the screen) in pixels, plus pixelInset.</summary>
	public Rect GetScreenRect () {
		Vector3 p=transform.position;
		return new Rect(p.x*Screen.width+pixelInset.x,p.y*Screen.height+pixelInset.y,pixelInset.width,pixelInset.height);
	}

	public bool HitTest (Vector3 point) {
		Rect r=GetScreenRect();
		return point.x>=r.x && point.x<r.x+r.width && point.y>=r.y && point.y<r.y+r.height;
	}
}

public class Material { public Color color=new Color(1,1,1,1); }
public class Renderer : Component { public Material material=new Material(); }

/// <summary>A box of the given size around its object's position.</summary>
public class Collider : Component { public Vector3 size=new Vector3(1,1,1); }

public struct Vector2 {
	public float x, y;
	public Vector2 (float x, float y) { this.x=x; this.y=y; }
	public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x,v.y,0); }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x=x; this.y=y; this.z=z; }
}

/// <summary>
/// This identity has no components, unlike Unity's, which is (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity=new Quaternion(); }

public struct Rect {
	public float x, y, width, height;
	public Rect (float x, float y, float width, float height) { this.x=x; this.y=y; this.width=width; this.height=height; }
}

public struct Color {
	public float r, g, b, a;
	public Color (float r, float g, float b, float a) { this.r=r; this.g=g; this.b=b; this.a=a; }
}

public struct Color32 {
	public byte r, g, b, a;
	public Color32 (byte r, byte g, byte b, byte a) { this.r=r; this.g=g; this.b=b; this.a=a; }
	public static implicit operator Color (Color32 c) { return new Color(c.r/255f,c.g/255f,c.b/255f,c.a/255f); }
}

/// <summary>Kept while the program runs; an unset key reads 0.</summary>
public class PlayerPrefs {
	static Dictionary<string,int> ints=new Dictionary<string,int>();
	public static int GetInt (string key) { int value; ints.TryGetValue(key,out value); return value; }
	public static void SetInt (string key, int value) { ints[key]=value; }
}

public class Time {
	public static float deltaTime;
	public static float timeScale=1;
}

/// <summary>
/// These are writable fields here; Unity's Screen.width and height are read-only.
/// </summary>
public class Screen { public static int width, height; }

public class Random {
	static System.Random random=new System.Random();
	public static int Range (int min, int max) { return random.Next(min,max); }
}

public enum TouchPhase { Began, Stationary, Ended }

public struct Touch {
	public TouchPhase phase;
	public Vector2 position;
}

/// <summary>Touches and tilt are set by the host.</summary>
public class Input {
	public static Touch[] touches=new Touch[0];
	public static Vector3 acceleration;
}

public class Application {
	public static int loadedLevel;
	public static void LoadLevel (string name) { Engine.pending=Engine.scenes.IndexOf(name); }
	public static void LoadLevel (int index) { Engine.pending=index; }
	/// <summary>
	/// Only sets the flag the loop reads, while Unity closes the player.
	/// </summary>
	public static void Quit () { Engine.quit=true; }
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds (float seconds) { this.seconds=seconds; }
}

/// <summary>The engine's loop: scenes by index and name, frames, clicks, and the messages to the scripts.</summary>
public static class Engine {
	class Routine { public Component owner; public IEnumerator body; public double until; }

	public static List<string> scenes=new List<string>();
	static List<Action> builders=new List<Action>();
	public static List<GameObject> objects=new List<GameObject>();
	static List<Routine> routines=new List<Routine>();
	static HashSet<KeyValuePair<Collider,Collider>> touching=new HashSet<KeyValuePair<Collider,Collider>>();
	static double clock;
	internal static int pending=-1;
	public static bool quit;

	public static void AddScene (string name, Action build) { scenes.Add(name); builders.Add(build); }

	public static void Frame (float seconds) {
		if(pending>=0) {
			objects.Clear();
			routines.Clear();
			touching.Clear();
			Application.loadedLevel=pending;
			pending=-1;
			builders[Application.loadedLevel]();
		}
		foreach(Component b in Behaviours()) if(!b.awoken && Live(b.gameObject)) { b.awoken=true; Send(b,"Awake"); }
		foreach(Component b in Behaviours()) if(!b.started && Live(b.gameObject)) {
			b.started=true;
			IEnumerator body=Send(b,"Start") as IEnumerator;
			if(body!=null) Resume(new Routine{owner=b,body=body});
		}
		Time.deltaTime=seconds*Time.timeScale;
		clock+=Time.deltaTime;
		foreach(Component b in Behaviours()) if(b.started && Live(b.gameObject)) Send(b,"Update");
		foreach(Routine r in routines.ToArray()) if(clock>=r.until && Live(r.owner.gameObject)) { routines.Remove(r); Resume(r); }
		Triggers();
		objects.RemoveAll(o => o.destroyed);
	}

	/// <summary>OnMouseDown, then OnMouseUp, to the topmost active GUITexture at the point.</summary>
	public static void Click (Vector2 point) {
		GameObject top=null;
		foreach(GameObject o in objects)
			if(o.guiTexture!=null && Live(o) && o.guiTexture.HitTest(point)
			   && (top==null || o.transform.position.z>top.transform.position.z)) top=o;
		if(top==null) return;
		Broadcast(top,"OnMouseDown");
		Broadcast(top,"OnMouseUp");
	}

	static void Resume (Routine r) {
		if(!r.body.MoveNext()) return;
		WaitForSeconds wait=r.body.Current as WaitForSeconds;
		r.until=clock+(wait==null ? 0 : wait.seconds);
		routines.Add(r);
	}

	static void Triggers () {
		List<Collider> all=new List<Collider>();
		foreach(GameObject o in objects) if(Live(o) && o.GetComponent<Collider>()!=null) all.Add(o.GetComponent<Collider>());
		HashSet<KeyValuePair<Collider,Collider>> now=new HashSet<KeyValuePair<Collider,Collider>>();
		for(int i=0; i<all.Count; i++) for(int j=i+1; j<all.Count; j++) {
			Collider a=all[i], b=all[j];
			if(!Live(a.gameObject) || !Live(b.gameObject) || !Overlap(a,b)) continue;
			KeyValuePair<Collider,Collider> pair=new KeyValuePair<Collider,Collider>(a,b);
			now.Add(pair);
			if(touching.Contains(pair)) continue;
			Broadcast(a.gameObject,"OnTriggerEnter",b);
			Broadcast(b.gameObject,"OnTriggerEnter",a);
		}
		touching=now;
	}

	static bool Overlap (Collider a, Collider b) {
		Vector3 p=a.transform.position, q=b.transform.position;
		return Math.Abs(p.x-q.x)*2<a.size.x+b.size.x && Math.Abs(p.y-q.y)*2<a.size.y+b.size.y && Math.Abs(p.z-q.z)*2<a.size.z+b.size.z;
	}

	static List<Component> Behaviours () {
		List<Component> all=new List<Component>();
		foreach(GameObject o in objects) foreach(Component c in o.components) if(c is MonoBehaviour) all.Add(c);
		return all;
	}

	static bool Live (GameObject o) { return o.active && !o.destroyed; }

	static void Broadcast (GameObject o, string message, params object[] args) {
		foreach(Component c in o.components.ToArray()) if(c is MonoBehaviour && Live(o)) Send(c,message,args);
	}

	/// <summary>Calls the message by name, public or not, as Unity does.</summary>
	static object Send (Component b, string message, params object[] args) {
		MethodInfo m=b.GetType().GetMethod(message,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
		return m==null ? null : m.Invoke(b,args);
	}
}
}
