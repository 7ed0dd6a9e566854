/*
 * Drives the example host through its text commands and checks the scenes' objects, the stored
 * ints and the time scale after each step. Each test first calls Program.Start, which reloads
 * scene 0, and most then call Open to reset the stored keys and load a scene by name. Find and
 * Script read Engine.objects directly, so they see only the current scene and return the first
 * match by name or component type. The X Y values of click and touch commands are pixels on the
 * 1200 x 720 screen that Start sets.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization=true)]

/// <summary>One test for each thing the player does, then the rules it rests on, through the example's scenes and commands.</summary>
public class GameTests {
	/// <summary>
	/// Gives null when no object has the name, which would make Shown throw.
	/// </summary>
	static GameObject Find (string name) { return Engine.objects.FirstOrDefault(o => o.name==name); }
	static T Script<T> () where T : Component { return Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c!=null); }
	static kontrol Car { get { return Script<kontrol>(); } }
	static bool[] Shown (params string[] names) { return names.Select(n => Find(n).activeSelf).ToArray(); }
	/// <summary>
	/// Rounds a 0..1 channel to 0..255, the same way the host prints colours.
	/// </summary>
	static int Channel (float c) { return (int)System.Math.Round(c*255); }
	static void Run (params string[] lines) { foreach(string line in lines) Program.Run(line); }

	/// <summary>Starts the program with nothing stored but the key given, and opens the scene.</summary>
	static void Open (string scene, string key="HG", int value=0) {
		Program.Start();
		foreach(string k in new[]{"HG","arabaacilis","ilkcikanaraba"}) PlayerPrefs.SetInt(k,0);
		PlayerPrefs.SetInt(key,value);
		Run("load "+scene);
	}

	/// <summary>The score text stays the same over a second of frames.</summary>
	static void AssertScoreStands () {
		// Compares the text before and after 30 frames.
		string score=Find("score").guiText.text;
		Run("wait 1");
		Assert.Equal(score,Find("score").guiText.text);
	}

	/// <summary>Steers to the right edge, clear of every lane of traffic.</summary>
	static void Aside () { Run("tilt 1","wait 0.5","tilt 0"); }

	/// <summary>
	/// The pedal commands end in a space so that a duration can be appended: accelerate+"2" becomes
	/// "touch 1000 100 2".
	/// </summary>
	const string pause="click 1130 660", accelerate="touch 1000 100 ", brake="touch 200 100 ";
	static readonly string[] pauseMenu={"resume","menu","restart","exit","siyahgolgegenis"}, controls={"ileri","geri","pause"};

	[Fact]
	public void LoadingScreenOpensTheMenuAfterFourSeconds () {
		Program.Start();
		Assert.Equal(40,Find("loading").guiText.fontSize);
		// 117 frames leave scene 0 open; the next 6 frames pass four seconds.
		Run("wait 3.9");
		Assert.Equal(0,Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(1,Application.loadedLevel);
	}

	[Fact]
	public void MenuResetsAnOutOfRangeCarAndShowsOnlyTheChosenOne () {
		Open("Menu","arabaacilis",7);
		Assert.Equal(1,PlayerPrefs.GetInt("arabaacilis"));
		Assert.Equal(new[]{true,false,false,false},Shown("Car1","Car2","Car3","Car4"));
		// A change made after loading appears within three frames, so the menu reads the stored
		// value while it runs.
		PlayerPrefs.SetInt("arabaacilis",3);
		Run("wait 0.1");
		Assert.Equal(new[]{false,false,true,false},Shown("Car1","Car2","Car3","Car4"));
	}

	[Fact]
	public void ArrowMovesTheChoiceUpToFourAndGreysOut () {
		Open("Menu","arabaacilis",1);
		// The fourth click leaves 4 in place, so the choice stops there.
		foreach(int car in new[]{2,3,4,4}) {
			Run("click 950 360");
			Assert.Equal(car,PlayerPrefs.GetInt("arabaacilis"));
		}
		Assert.Equal(60,Channel(Find("sagcevir").guiTexture.color.r));
	}

	[Fact]
	public void MenuShowsTheBestScore () {
		Open("Menu","HG",345);
		Assert.Equal("345 ",Find("hskor").guiText.text);
	}

	[Fact]
	public void LayoutIsScreenFractionsAndClicksHitTestIt () {
		Open("Menu","arabaacilis",1);
		Rect r=Find("sagcevir").guiTexture.GetScreenRect();
		// The x of 894 is 600 (half of 1200) plus an inset of 294, and the y of 264 is 360 minus
		// 96.
		Assert.Equal(new[]{894,264,120,200},new[]{r.x,r.y,r.width,r.height}.Select(v => (int)v));
		Assert.Equal(new[]{60,32},new[]{Find("chooseyour"),Find("hskor")}.Select(o => o.guiText.fontSize));
		// 893 lies one pixel left of the arrow and 263 one pixel below it, so both miss; 895, 264
		// hits because HitTest includes the lower edges.
		Run("click 893 360");
		Assert.Equal(1,PlayerPrefs.GetInt("arabaacilis"));
		Run("click 895 263","click 895 264");
		Assert.Equal(2,PlayerPrefs.GetInt("arabaacilis"));
	}

	[Fact]
	public void ExitButtonsQuit () {
		Open("Menu");
		Run("click 600 120");
		Assert.True(Engine.quit);
		Assert.Equal(79,Channel(Find("exitt2").guiTexture.color.r));
		// Open calls Start, which clears the quit flag from the menu test.
		Open("Game");
		Run(pause);
		Assert.False(Engine.quit);
		Run("click 600 170");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void GameSwitchesOnTheChosenCar () {
		Open("Game","arabaacilis",3);
		Assert.Equal(new[]{false,false,true,false},Shown("Car1","Car2","Car3","Car4"));
	}

	[Fact]
	public void DrivingKeepsTheRoadEdgesAndScoresDistance () {
		Open("Game");
		// The asserts give -13.5 and 13.2 as the left and right road edges.
		Run("tilt -1","wait 0.6");
		Assert.Equal(-13.5f,Car.transform.position.x);
		Run("tilt 1","wait 1","tilt 0");
		Assert.Equal(13.2f,Car.transform.position.x);
		Run(accelerate+"2");
		float speed=Car.startspeed;
		Assert.InRange(speed,390,400);
		Run("wait 1");
		// With no pedal held, the asserts expect speed to drop by about 10 in a second.
		Assert.InRange(speed-Car.startspeed,9.9f,10.1f);
		Assert.Equal(Car.score1/5,Car.transform.position.z,1);
		// The camera stays 10 behind the car, within three decimals.
		Assert.Equal(10,Car.transform.position.z-Find("Main Camera").transform.position.z,3);
		Assert.Equal(Car.score1int+" ",Find("score").guiText.text);
		Assert.InRange(PlayerPrefs.GetInt("HG"),Car.score1int-20,Car.score1int);
	}

	[Fact]
	public void PedalsWorkOnlyWhileHeld () {
		Open("Game");
		Aside();
		Run(accelerate+"3");
		Assert.False(Car.ileri);
		float speed=Car.startspeed;
		Run(brake+"1");
		// Braking for a second takes 90 to 100 off, and a touch in mid-screen works as neither
		// pedal.
		Assert.InRange(speed-Car.startspeed,90,100);
		Assert.Equal(135,Channel(Find("geri").guiTexture.color.r));
		speed=Car.startspeed;
		Run("touch 600 400 1");
		Assert.InRange(speed-Car.startspeed,9,11);
	}

	[Fact]
	public void PauseStopsTimeAndShowsThePauseMenu () {
		Open("Game");
		Run("wait 0.5",pause);
		Assert.Equal(0,Time.timeScale);
		Assert.All(Shown(pauseMenu),Assert.True);
		Assert.All(Shown(controls),Assert.False);
		AssertScoreStands();
	}

	[Fact]
	public void ResumeUndoesPause () {
		Open("Game");
		Run(pause,"click 600 590");
		Assert.Equal(1,Time.timeScale);
		Assert.All(Shown(pauseMenu),Assert.False);
		Assert.All(Shown(controls),Assert.True);
	}

	[Fact]
	public void RestartReloadsTheGameWithTimeRunning () {
		Open("Game");
		Aside();
		// The car is first moved aside so the oncoming car cannot end the run before restart is
		// clicked.
		Run("wait 2",pause,"click 600 430");
		Assert.Equal(2,Application.loadedLevel);
		Assert.Equal(1,Time.timeScale);
		Assert.Equal(3,Car.transform.position.x);
		Assert.InRange(Car.transform.position.z,0,2);
	}

	[Fact]
	public void MenuButtonsOpenTheMenu () {
		Open("Game");
		Run(pause,"click 600 330");
		Assert.Equal(1,Application.loadedLevel);
		GameObject arrow=Find("sagcevir");
		// This click falls on a menu-scene button that loads the menu again, so the arrow is a new
		// object.
		Run("click 200 90");
		Assert.Equal(1,Application.loadedLevel);
		Assert.NotSame(arrow,Find("sagcevir"));
	}

	[Fact]
	public void HittingTheOncomingCarEndsTheRun () {
		Open("Game");
		// Without steering, the player stays at x 3 in the oncoming car's lane.
		Run("wait 15");
		Assert.Equal(0,Time.timeScale);
		Assert.All(Shown("gameover","menu","restart","exit","siyahgolgegenis"),Assert.True);
		Assert.All(Shown(controls),Assert.False);
		AssertScoreStands();
	}

	[Fact]
	public void EachSpawnerClonesItsCarAtItsPosition () {
		Open("Game");
		Aside();
		Run("wait 7.5");
		IEnumerable<GameObject> clones=Engine.objects.Where(o => o.name=="gelenaraba(Clone)");
		Assert.Equal(new float[]{-9,-3,3,9},clones.Select(o => o.transform.position.x).Distinct().OrderBy(x => x));
		Assert.All(clones.GroupBy(o => o.transform.position.x),lane => Assert.InRange(lane.Count(),1,4));
	}

	[Fact]
	public void OncomingCarDrivesInItsColourUntilThePlane () {
		Open("Game");
		GameObject car=Find("gelenaraba");
		float z=car.transform.position.z;
		Run("wait 1");
		// The distance covered in a second depends on sure1 (1 to 4): 10, 17, 25 or 35.
		Assert.Equal(new[]{10,17,25,35}[(int)car.GetComponent<Arabahız>().sure1-1],car.transform.position.z-z,1);
		// Six RGB triples, chosen by arabano1 minus one.
		int[] colours={255,255,255, 255,0,0, 0,149,255, 255,164,0, 157,255,0, 233,255,92};
		Color c=car.renderer.material.color;
		int i=(car.GetComponent<Arabarenk1>().arabano1-1)*3;
		Assert.Equal(colours.Skip(i).Take(3),new[]{Channel(c.r),Channel(c.g),Channel(c.b)});
		// Placed just short of the Plane at z 3000, the car reaches it within half a second and is
		// removed.
		car.transform.position=new Vector3(-9,0,2990);
		Run("wait 0.5");
		Assert.Null(Find("gelenaraba"));
	}

	[Fact]
	public void CameraRemovesClonesAtOnceAndRoadPiecesAfterEightSeconds () {
		Open("Game");
		Aside();
		Run("wait 2.5");
		Assert.Equal(3,Engine.objects.Count(o => o.name=="Place"));
		Vector3 camera=Find("Main Camera").transform.position;
		// A clone put 4 units ahead of the camera in the left lane.
		Object clone=Object.Instantiate(Find("gelenaraba"),new Vector3(-9,0,camera.z+4),Quaternion.identity);
		Run("wait 0.2");
		Assert.DoesNotContain(clone,Engine.objects);
		Run("wait 13");
		// Of the three road pieces, only the one at z 600 is gone by then.
		Assert.Equal(new float[]{50,300},Engine.objects.Where(o => o.name=="Place").Select(o => o.transform.position.z));
	}

	[Fact]
	public void CameraCountsItsOwnScore () {
		Open("Game");
		Aside();
		Run("wait 1");
		kamera counter=Script<kamera>();
		Assert.InRange(counter.score1int,300,310);
		Assert.Equal(counter.score1int+" ",Find("kamera score").guiText.text);
		Assert.True(PlayerPrefs.GetInt("HG")>=counter.score1int);
	}

	[Fact]
	public void FirstCarShowsTheStoredOneAndNoneWhenUnset () {
		string[] cars={"first Car1","first Car2","first Car3","first Car4","first Car5","first Car6"};
		Open("Game","ilkcikanaraba",5);
		Assert.Equal(new[]{false,false,false,false,true,false},Shown(cars));
		Open("Game");
		Assert.All(Shown(cars),Assert.False);
	}

	[Fact]
	public void SpeedStaysBetween200And700 () {
		Open("Game");
		Aside();
		// Six seconds of either pedal hits the upper bound, 700, and then the lower bound, 200.
		Run(accelerate+"6");
		Assert.Equal(700,Car.startspeed);
		Run(brake+"6");
		Assert.Equal(200,Car.startspeed);
	}

	[Fact]
	public void BestScoreIsNeverLowered () {
		// A stored best of 99999 is above any score that a second of driving reaches, so it must
		// stay as it is.
		Open("Game","HG",99999);
		Aside();
		Run("wait 1");
		Assert.Equal(99999,PlayerPrefs.GetInt("HG"));
	}
}
