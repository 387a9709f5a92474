// The start: plays one level through the game's scripts on the engine stand-in, doing the engine's part
// alone: it sets the level up, runs frames, moves the train into the triggers and clicks.
using System;
using System.Linq;
using UnityEngine;

// Set to the size the tests use, so the rects printed here match the ones the tests check.
Screen.width = 2048;
Screen.height = 1536;
GameObject[] cameras = null;
Transform people = null;
GameObject post = null, train = null;
GameObject[] triggers = null;

// The GameObject constructor adds the object to Engine.objects, so the component takes part in
// every later frame until Unload.
T Put<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();
Texture Art(string name) => new Texture { name = name };
GUIStyle Style(string name) => new GUIStyle { name = name };

// What the scene would hold: the scripts on their objects, with placeholder art.
void Level()
{
	// Clears the objects and pending Invokes first, so the second call builds a fresh level
	// instead of adding to the first.
	Engine.Unload();
	Put<speeed>("hud").speed = Art("speed");
	Put<screencount>("count").font = Style("font");
	screencount.guiboolc = true;
	people = Put<scriptforpeoples>("people").transform;
	// People turn at an object tagged diba, and at x 2 it is also where the walk loop below stops.
	post = new GameObject("post") { tag = "diba" };
	post.transform.position = new Vector3(2, 0, 0);
	train = new GameObject("train") { tag = "Player" };
	cameras = new[] { new GameObject("mainCam"), new GameObject("cam1"), new GameObject("cam2") };
	// Only mainCam starts on: the angle trigger moves the view to cam1, then the angle3 trigger
	// moves it from cam1 to cam2.
	cameras[1].SetActive(false);
	cameras[2].SetActive(false);
	var angle = Put<CameraAngle>("angle trigger");
	(angle.cam1, angle.mainCam, angle.tantan) = (cameras[1], cameras[0], new AudioClip { name = "tantan" });
	angle.gameObject.AddComponent<AudioSource>();
	var angle3 = Put<CameraAngle3>("angle3 trigger");
	(angle3.cam1, angle3.mainCam, angle3.tantan) = (cameras[2], cameras[1], angle.tantan);
	angle3.gameObject.AddComponent<AudioSource>();
	var popup = Put<popups2>("popup trigger");
	popup.poup2 = Art("poup2");
	var station = Put<stationpopup>("station trigger");
	(station.po, station.fon) = (Art("po"), Style("fon"));
	var stop = Put<stop2>("stop trigger");
	(stop.missionfails, stop.menu, stop.restart) = (Art("missionfails"), Style("menu"), Style("restart"));
	// Shares the stop trigger's art and styles, so both fail screens draw buttons that Click finds
	// by the same names.
	var timer = Put<timerscript>("timer");
	(timer.missionfails, timer.menu, timer.restart) = (stop.missionfails, stop.menu, stop.restart);
	triggers = new[] { angle.gameObject, angle3.gameObject, popup.gameObject, station.gameObject, stop.gameObject };
}

void Show(string what)
{
	Console.WriteLine($"--- {what}");
	// Prints, then clears played and log, so each report holds only what happened since the one
	// before.
	Console.WriteLine("  screen: " + string.Join(", ", Engine.screen.Select(s => $"{s.what} {s.rect}")));
	Console.WriteLine($"  cameras on: {string.Join(", ", cameras.Where(c => c.activeSelf).Select(c => c.name))}; sound: {string.Join(", ", Engine.played)}");
	Console.WriteLine($"  logged: {string.Join(" | ", Engine.log)}; interstitials asked: {admobdemo.interstitials}");
	Console.WriteLine($"  people at {people.position}; timeScale {Time.timeScale}; scene: {Engine.scene ?? "none"}");
	Engine.played.Clear();
	Engine.log.Clear();
}

void Click(string button)
{
	// First throws if the button was not drawn in the last frame; the click goes to the centre of
	// its rect.
	var r = Engine.screen.First(s => s.what == button).rect;
	Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
	Show($"{button} clicked");
}

Level();
Engine.Frame(0.5f);
Show("level loaded");
// Nothing fires a trigger on position, so frames run until people reach the post and Enter is then
// called by hand: from 0.5 at one unit a second, three more frames reach 2.
while (people.position.x < post.transform.position.x)
	Engine.Frame(0.5f);
Engine.Enter(people.gameObject, post);
Engine.Frame(0.5f);
Show("people reached the post and turned");
foreach (var trigger in triggers)
{
	Engine.Enter(train, trigger);
	Engine.Frame(0.5f);
	Show($"train entered the {trigger.name}");
	if (trigger.name != "station trigger")
		continue;
	// Four half-second frames after the entering one make 2.5 seconds, past the two seconds the
	// station popup stays.
	for (int i = 0; i < 4; i++)
		Engine.Frame(0.5f);
	Show("two seconds later");
}
// Restart reads this level, and the tests load gameplay only for levels one to eight.
PlayerPrefs.SetInt("currentlevel", 3);
Click("restart");

Level();
Engine.Frame(0.5f);
Show("level loaded again");
// Stands for the timer running out, as the tests do it.
horn.timeo = true;
Engine.Frame(0.5f);
Show("timer ran out");
Engine.Frame(1);
Show("a second later");
Click("menu");
