// The host's part, in place of Unity: builds the three scenes in code as the scene files would, wires
// the scripts' public fields, reads typed commands, runs frames and prints what is on screen.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program {
	const float frame=1f/30;

	/// <summary>
	/// Reads commands until a script sets Engine.quit or input ends, printing the screen that each
	/// one leaves.
	/// </summary>
	public static void Main () {
		Console.WriteLine(Start());
		string line;
		while(!Engine.quit && (line=Console.ReadLine())!=null) Console.WriteLine(Run(line));
	}

	/// <summary>Opens scene 0 on a 1200 x 720 screen, as the player does at launch.</summary>
	public static string Start () {
		// Scenes are added only on the first call, so calling Start again (as each test does) adds
		// no duplicates; the order gives Loading index 0, Menu 1 and Game 2.
		if(Engine.scenes.Count==0) {
			Engine.AddScene("Loading",Loading);
			Engine.AddScene("Menu",Menu);
			Engine.AddScene("Game",Game);
		}
		Screen.width=1200;
		Screen.height=720;
		// Clears the tilt and the quit flag that an earlier run may have left.
		Input.acceleration=new Vector3();
		Engine.quit=false;
		// LoadLevel only marks the scene as pending; the Engine.Frame below builds it and runs its
		// scripts' Awake, Start and first Update.
		Application.LoadLevel(0);
		Engine.Frame(frame);
		return Show();
	}

	/// <summary>wait S, click X Y, touch X Y S, tilt X or load NAME; returns the screen, or why the line can't be read.</summary>
	public static string Run (string line) {
		// Runs of spaces and tabs count as one gap, so "wait  2" reads like "wait 2".
		string[] w=line.Split(new char[]{' ','\t'},StringSplitOptions.RemoveEmptyEntries);
		float[] n=new float[w.Length];
		bool ok=w.Length>0;
		// Every word after the first must parse as an invariant-culture number, so "load Menu"
		// leaves ok false; that is why the load branch does not test ok. An empty line also leaves
		// ok false and falls to the error message.
		for(int i=1; i<w.Length && ok; i++) ok=float.TryParse(w[i],NumberStyles.Float,CultureInfo.InvariantCulture,out n[i]);
		if(ok && w[0]=="wait" && w.Length==2) Frames(n[1],null);
		else if(ok && w[0]=="click" && w.Length==3) {
			// The click reaches scripts at once, and the following frame lets its effects show
			// before printing.
			Engine.Click(new Vector2(n[1],n[2]));
			Engine.Frame(frame);
		}
		else if(ok && w[0]=="touch" && w.Length==4) Frames(n[3],new Vector2(n[1],n[2]));
		else if(ok && w[0]=="tilt" && w.Length==2) Input.acceleration=new Vector3(n[1],0,0);
		else if(w.Length==2 && w[0]=="load" && Engine.scenes.Contains(w[1])) {
			Application.LoadLevel(w[1]);
			Engine.Frame(frame);
		}
		else return "can't read \""+line+"\": type wait S, click X Y, touch X Y S, tilt X or load NAME";
		return Show();
	}

	/// <summary>30 frames a second; a finger goes down in the first and up in the last.</summary>
	static void Frames (float seconds, Vector2? finger) {
		// Rounds to whole frames: "wait 3.9" gives 117 frames, and any duration under half a frame
		// gives none.
		int count=(int)Math.Round(seconds/frame);
		for(int i=1; i<=count && !Engine.quit; i++) {
			if(finger!=null) {
				Touch touch=new Touch();
				touch.position=finger.Value;
				// The Ended test comes first, so a one-frame touch is only ever seen as Ended and
				// never as Began.
				touch.phase=i==count ? TouchPhase.Ended : i==1 ? TouchPhase.Began : TouchPhase.Stationary;
				Input.touches=new Touch[]{touch};
			}
			Engine.Frame(frame);
		}
		// No finger remains down after the run, so later frames see no touch.
		Input.touches=new Touch[0];
	}

	/// <summary>
	/// Lists each active object in Engine.objects order: text with its size, a picture's pixel
	/// rectangle and colour, or the position of any other object with a collider or script, then
	/// its renderer colour.
	/// </summary>
	static string Show () {
		StringBuilder s=new StringBuilder();
		s.AppendLine("scene "+Engine.scenes[Application.loadedLevel]+", time scale "+F(Time.timeScale));
		foreach(GameObject o in Engine.objects) {
			if(!o.activeSelf) continue;
			Vector3 p=o.transform.position;
			s.Append("  "+o.name);
			if(o.guiText!=null) s.Append(": \""+o.guiText.text+"\" size "+o.guiText.fontSize);
			else if(o.guiTexture!=null) {
				Rect r=o.guiTexture.GetScreenRect();
				s.Append(": ["+F(r.x)+", "+F(r.y)+", "+F(r.width)+" x "+F(r.height)+"] colour "+Rgb(o.guiTexture.color));
			}
			else if(o.GetComponent<Collider>()!=null || o.GetComponent<MonoBehaviour>()!=null) s.Append(" at ("+F(p.x)+", "+F(p.y)+", "+F(p.z)+")");
			if(o.renderer!=null) s.Append(" colour "+Rgb(o.renderer.material.color));
			s.AppendLine();
		}
		// The last line shows the two stored ints and whether quit was asked for.
		s.Append("HG "+PlayerPrefs.GetInt("HG")+", arabaacilis "+PlayerPrefs.GetInt("arabaacilis")+(Engine.quit ? ", quit" : ""));
		return s.ToString();
	}

	/// <summary>
	/// At most two decimals in invariant culture: 13.456 prints as "13.46" and 3 as "3".
	/// </summary>
	static string F (float x) { return x.ToString("0.##",CultureInfo.InvariantCulture); }

	/// <summary>
	/// Scales each channel from 0..1 to 0..255 and leaves out alpha; 0.5 gives Math.Round(127.5),
	/// which rounds to even and gives 128.
	/// </summary>
	static string Rgb (Color c) { return Math.Round(c.r*255)+","+Math.Round(c.g*255)+","+Math.Round(c.b*255); }

	static GameObject Make (string name, float x, float z) {
		GameObject o=new GameObject(name);
		o.transform.position=new Vector3(x,0,z);
		return o;
	}

	static GameObject Off (GameObject o) {
		o.SetActive(false);
		return o;
	}

	/// <summary>A GUI element at the screen's centre; a higher z lies over a lower one.</summary>
	static T Gui<T> (string name, float z) where T : Component {
		GameObject o=new GameObject(name);
		o.transform.position=new Vector3(0.5f,0.5f,z);
		return o.AddComponent<T>();
	}

	static GUIText Text (string name, string text) {
		GUIText t=Gui<GUIText>(name,1);
		t.text=text;
		return t;
	}

	/// <summary>A blank button or picture with its script.</summary>
	static T Button<T> (string name, float z) where T : Component {
		// The pixelInset starts empty, so the element has no size and cannot be hit until its
		// script sets an inset.
		return Gui<GUITexture>(name,z).gameObject.AddComponent<T>();
	}

	static GameObject Box (string name, float x, float z, float width, float length) {
		GameObject o=Make(name,x,z);
		// The box is width along x, 2 high and length along z; Engine.Triggers compares these
		// boxes.
		o.AddComponent<Collider>().size=new Vector3(width,2,length);
		return o;
	}

	static void Loading () {
		Text("loading","Loading...").gameObject.AddComponent<loadingyazi>();
	}

	static void Menu () {
		Button<SectionPanelOne>("SectionPanelOne",0);
		Button<SectionPanelTwo>("SectionPanelTwo",0);
		Button<SectionPanelThree>("SectionPanelThree",0);
		Button<SectionPanelFour>("SectionPanelFour",0);
		Button<ShadowOverlay>("ShadowOverlay",0);
		Button<baslik>("baslik",1);
		Text("chooseyour","Choose your car").gameObject.AddComponent<chooseyour>();
		Text("HighScoreLabel","High score").gameObject.AddComponent<HighScoreLabel>();
		Text("hskor","").gameObject.AddComponent<hskor>();
		ARABALAR cars=new GameObject("ARABALAR").AddComponent<ARABALAR>();
		cars.Car1=new GameObject("Car1");
		cars.Car2=new GameObject("Car2");
		cars.Car3=new GameObject("Car3");
		cars.Car4=new GameObject("Car4");
		Button<sagcevir>("sagcevir",1);
		Button<exitt2>("exitt2",1);
		Button<menu2>("menu2",1);
	}

	/// <summary>
	/// Builds the race: the player car with its scripts, the camera box, the score texts, hidden
	/// pause and game-over objects, the pedals, the pause and resume buttons, the oncoming car and
	/// its four spawners, and the road pieces.
	/// </summary>
	static void Game () {
		// The player starts at x 3, the same x as the oncoming car below, so the two meet unless
		// the player steers aside.
		GameObject car=Box("car",3,0,3,5);
		kontrol k=car.AddComponent<kontrol>();
		k.startspeed=200;
		arabaac chosen=car.AddComponent<arabaac>();
		chosen.Car1=Off(new GameObject("Car1"));
		chosen.Car2=Off(new GameObject("Car2"));
		chosen.Car3=Off(new GameObject("Car3"));
		chosen.Car4=Off(new GameObject("Car4"));
		// The camera gets a collider, so it also takes part in overlap messages.
		k.kamera=Box("Main Camera",0,-10,30,2);
		k.kamera.AddComponent<arabasilen>();
		kamera counter=k.kamera.AddComponent<kamera>();
		counter.startspeed=200;
		counter.score=Text("kamera score","").gameObject;
		k.score=Text("score","").gameObject;
		k.gameover=Off(Text("gameover","Game Over").gameObject);
		k.gameover.AddComponent<gameover>();
		k.siyahgolgegenis=Off(Gui<GUITexture>("siyahgolgegenis",1).gameObject);
		// The inset spans the whole screen around the centre: at 1200 x 720 it is -600, -360 with
		// size 1200 x 720, so the rectangle is 0, 0 to 1200, 720. The values are taken at build
		// time.
		k.siyahgolgegenis.guiTexture.pixelInset=new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		k.siyahgolgegenis.guiTexture.color=new Color(0,0,0,0.5f);
		// These buttons use z 2, above the shade at z 1, so clicks over the shade still reach
		// them.
		k.menu=Off(Button<menu>("menu",2).gameObject);
		k.restart=Off(Button<restartbuton>("restart",2).gameObject);
		k.exit=Off(Button<exitt>("exit",2).gameObject);
		ileri gas=Button<ileri>("ileri",2);
		gas.car1=car;
		gas.buton=gas.guiTexture;
		geri brake=Button<geri>("geri",2);
		brake.car1=car;
		brake.buton=brake.guiTexture;
		k.ileri1=gas.gameObject;
		k.geri1=brake.gameObject;
		pause stop=Button<pause>("pause",2);
		resume go=Button<resume>("resume",2);
		// Only the pause button is visible at first.
		Off(go.gameObject);
		k.pause=stop.gameObject;
		stop.resumebagla=go.gameObject;
		go.pausebagla=k.pause;
		// Pause and resume hold the same objects, so both show and hide one shared set.
		stop.menu=go.menu=k.menu;
		stop.restart=go.restart=k.restart;
		stop.exit=go.exit=k.exit;
		stop.siyahgolgegenis=go.siyahgolgegenis=k.siyahgolgegenis;
		stop.ileri=go.ileri=k.ileri1;
		stop.geri=go.geri=k.geri1;

		GameObject oncoming=Box("gelenaraba",3,60,3,5);
		oncoming.AddComponent<Arabahız>();
		oncoming.AddComponent<Arabarenk1>();
		oncoming.AddComponent<Renderer>();
		// All four spawners share the oncoming car as their original, at x -9, -3, 3 and 9.
		Make("arabayap1",-9,400).AddComponent<arabayap1>().araba1=oncoming;
		Make("arabayap2",-3,400).AddComponent<arabayap2>().araba1=oncoming;
		Make("arabayap3",3,400).AddComponent<arabayap3>().araba1=oncoming;
		Make("arabayap4",9,400).AddComponent<arabayap4>().araba1=oncoming;
		Box("Plane",0,3000,40,10);
		// Three road pieces with the same name, at z 50, 300 and 600.
		Box("Place",0,50,30,10);
		Box("Place",0,300,30,10);
		Box("Place",0,600,30,10);
		arabayiac first=new GameObject("arabayiac").AddComponent<arabayiac>();
		first.Car1=Off(new GameObject("first Car1"));
		first.Car2=Off(new GameObject("first Car2"));
		first.Car3=Off(new GameObject("first Car3"));
		first.Car4=Off(new GameObject("first Car4"));
		first.Car5=Off(new GameObject("first Car5"));
		first.Car6=Off(new GameObject("first Car6"));
	}
}
