using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of shared/JOBS.md, through the scripts on the engine stand-in, as a level joins them.</summary>
public class JobTests
{
	/// <summary>
	/// Unload leaves the screen, log, sound, scene and time scale as they were, so each is reset
	/// here as well; the static flags last across tests too.
	/// </summary>
	public JobTests()
	{
		Engine.Unload();
		Engine.screen.Clear();
		Engine.log.Clear();
		Engine.played.Clear();
		Engine.scene = null;
		Time.timeScale = 1;
		Screen.width = 2048;
		Screen.height = 1536;
		(screencount.guiboolc, screencount.incb, overpop2.over2, horn.timeo, admobdemo.interstitials) = (false, false, false, false, 0);
	}

	static T Put<T>(string tag = "Untagged") where T : Component, new() => new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
	static Texture Art(string name) => new Texture { name = name };
	static GUIStyle Style(string name) => new GUIStyle { name = name };
	/// <summary>
	/// The fail screen's art with its rect in screen pixels, at the 2048 by 1536 screen the
	/// constructor sets.
	/// </summary>
	static readonly (string, Rect) missionfails = ("missionfails", new Rect(464, 188, 1122, 1162));

	static void Click(string button)
	{
		// Find gives a zeroed rect when the name was not drawn, so the click then lands at (0, 0)
		// instead of throwing.
		var r = Engine.screen.Find(s => s.what == button).rect;
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	static stop2 MissedStation()
	{
		var stop = Put<stop2>();
		(stop.missionfails, stop.menu, stop.restart) = (Art("missionfails"), Style("menu"), Style("restart"));
		Engine.Enter(new GameObject("train") { tag = "Player" }, stop.gameObject);
		Engine.Frame(0.5f);
		return stop;
	}

	static void TimerRanOut()
	{
		var timer = Put<timerscript>();
		(timer.missionfails, timer.menu, timer.restart) = (Art("missionfails"), Style("menu"), Style("restart"));
		horn.timeo = true;
		Engine.Frame(0.5f);
	}

	/// <summary>
	/// Puts the flags in an in-play state, so the checks after stopping show which ones the script
	/// changed.
	/// </summary>
	static void SetFlagsAsInPlay() =>
		(popups2.two, horn.horne, Acceleration.on, station2.ctwo, collision2.wel, counter.gameover, pause2.gamepause2) = (true, true, true, true, true, false, false);

	static void AssertGameStopped()
	{
		Assert.Equal((false, false, false, true, true), (popups2.two, horn.horne, Acceleration.on, counter.gameover, pause2.gamepause2));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(missionfails, Engine.screen);
	}

	static void MenuThenRestartLoadsUnfrozen(int level)
	{
		Click("menu");
		Assert.Equal("new_menu", Engine.scene);
		Assert.Equal(1, Time.timeScale);
		PlayerPrefs.SetInt("currentlevel", level);
		// LoadLevel here only records the name and the objects stay, so the frame of the menu
		// click redrew restart for this one.
		Click("restart");
		Assert.Equal("gameplay", Engine.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CameraAngleSwitchesToCam1WithItsSound()
	{
		var angle = Put<CameraAngle>();
		angle.gameObject.AddComponent<AudioSource>();
		(angle.cam1, angle.mainCam, angle.tantan) = (new GameObject("cam1"), new GameObject("mainCam"), new AudioClip { name = "tantan" });
		angle.cam1.SetActive(false);
		// The first frame clears it, and the trigger sets it again.
		CameraAngle.one = true;
		Engine.Frame(0.5f);
		Assert.False(CameraAngle.one);
		Engine.Enter(new GameObject("any"), angle.gameObject);
		Assert.Equal(new[] { "tantan" }, Engine.played);
		Assert.Equal((true, false, true), (angle.cam1.activeSelf, angle.mainCam.activeSelf, CameraAngle.one));
	}

	[Fact]
	public void CameraAngle3SwitchesToCam1AndLogs()
	{
		var angle = Put<CameraAngle3>();
		angle.gameObject.AddComponent<AudioSource>();
		(angle.cam1, angle.mainCam, angle.tantan) = (new GameObject("cam1"), new GameObject("mainCam"), new AudioClip { name = "tantan" });
		angle.cam1.SetActive(false);
		Engine.Enter(new GameObject("any"), angle.gameObject);
		Assert.Equal(new[] { "tantan" }, Engine.played);
		Assert.Equal(new[] { "Main camera disabled " }, Engine.log);
		Assert.Equal((true, false), (angle.cam1.activeSelf, angle.mainCam.activeSelf));
	}

	[Fact]
	public void Popups2ShowsAfterItsTriggerWhileOverpop2IsOff()
	{
		var popup = Put<popups2>();
		popup.poup2 = Art("poup2");
		(popups2.two, overpop2.over2) = (true, true);
		Engine.Frame(0.5f);
		Assert.False(popups2.two);
		Engine.Enter(new GameObject("any"), popup.gameObject);
		Engine.Frame(0.5f);
		Assert.Empty(Engine.screen);
		overpop2.over2 = false;
		Engine.Frame(0.5f);
		Assert.Equal(new[] { ("poup2", new Rect(0, 500, 512, 256)) }, Engine.screen);
	}

	[Fact]
	public void StationPopupShowsAndIsGoneTwoSecondsLater()
	{
		var station = Put<stationpopup>();
		(station.po, station.fon) = (Art("po"), Style("fon"));
		Engine.Enter(new GameObject("any"), station.gameObject);
		Engine.Frame(0.5f);
		var popup = new[] { ("po", new Rect(0, 800, 512, 256)), ("Station is ahead. Stop the Train.", new Rect(840, 600, 200, 200)) };
		Assert.Equal(popup, Engine.screen);
		// At 2 seconds in the popup still shows; at 2.5 it is gone.
		Engine.Frame(1.5f);
		Assert.Equal(popup, Engine.screen);
		Engine.Frame(0.5f);
		Assert.Empty(Engine.screen);
	}

	[Fact]
	public void SpeedBadgeIsDrawnScaledToTheScreen()
	{
		Put<speeed>().speed = Art("speed");
		Engine.Frame(0.5f);
		Assert.Equal(new[] { ("speed", new Rect(60, 40, 404, 134)) }, Engine.screen);
	}

	[Fact]
	public void ScreenCountShowsItsLabelAndFinishSetsIncb()
	{
		var count = Put<screencount>();
		count.font = Style("font");
		screencount.guiboolc = true;
		Engine.Enter(new GameObject("end") { tag = "Finish" }, count.gameObject);
		Engine.Frame(0.5f);
		Assert.True(screencount.incb);
		Assert.Equal(new[] { ("1/2", new Rect(120, 140, 200, 200)) }, Engine.screen);
	}

	[Fact]
	public void PeopleWalkAndTurnAtDiba()
	{
		var people = Put<scriptforpeoples>();
		Engine.Frame(0.5f);
		// One unit a second: 0.5 after half a second, then two seconds leftward from 0.5 give
		// -1.5.
		Assert.Equal(0.5f, people.transform.position.x);
		Engine.Enter(people.gameObject, new GameObject("post") { tag = "diba" });
		Assert.Equal(new[] { "Working" }, Engine.log);
		Engine.Frame(2);
		Assert.Equal(-1.5f, people.transform.position.x);
	}

	[Fact]
	public void MissedStationFailsTheMissionAndRestartsUnfrozen()
	{
		SetFlagsAsInPlay();
		MissedStation();
		AssertGameStopped();
		Assert.False(station2.ctwo);
		MenuThenRestartLoadsUnfrozen(3);
	}

	[Fact]
	public void TimeOutFailsTheMissionAsksForAnAdAndRestarts()
	{
		SetFlagsAsInPlay();
		TimerRanOut();
		AssertGameStopped();
		Assert.False(collision2.wel);
		// The stopping frame asks for no ad; a one-second frame asks once, and another asks no
		// more.
		Assert.Equal(0, admobdemo.interstitials);
		Engine.Frame(1);
		Assert.Equal(1, admobdemo.interstitials);
		Engine.Frame(1);
		Assert.Equal(1, admobdemo.interstitials);
		MenuThenRestartLoadsUnfrozen(8);
	}

	[Fact]
	public void TriggersIgnoreCollidersOfOtherTags()
	{
		var stop = Put<stop2>();
		var count = Put<screencount>();
		var people = Put<scriptforpeoples>();
		var other = new GameObject("other");
		Engine.Enter(other, stop.gameObject);
		Engine.Enter(other, count.gameObject);
		Engine.Enter(people.gameObject, other);
		Engine.Frame(0.5f);
		Assert.Empty(Engine.screen);
		Assert.Equal((1f, false, false), (Time.timeScale, screencount.incb, people.moveLeft));
		Assert.Empty(Engine.log);
	}

	[Fact]
	public void RestartOutsideLevelsOneToEightLoadsNothing()
	{
		PlayerPrefs.SetInt("currentlevel", 9);
		MissedStation();
		Click("restart");
		Assert.Null(Engine.scene);
		// Drops the stop script, so the restart drawn next is the timer's alone.
		Engine.Unload();
		TimerRanOut();
		Click("restart");
		Assert.Null(Engine.scene);
	}
}
