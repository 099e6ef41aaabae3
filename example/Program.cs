// Plays Unity's part: a frame for each line of standard input, then a line of what the scene shows.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

// The run's state lives in scene and frame, and every command line is followed by exactly one
// Engine.Frame and one status line.
var scene = new Scene();
var frame = 0;
// Each trimmed input line drives one frame; the loop ends when ReadLine returns null at the end of
// input.
for (string word; (word = Console.ReadLine()?.Trim()) != null;)
{
	// "start" deactivates the object that every script holds as its start button, and in that
	// frame no button is pressed.
	if (word == "start") scene.start.SetActive(false);
	else if (word == "panfleto") scene.ads.carregaPanfleto();
	else if (word == "video") scene.ads.cerregaVideo();
	else CrossPlatformInputManager.SetButtonDown(word);
	Engine.Frame();
	CrossPlatformInputManager.SetButtonUp(word);
	var ball = scene.ball.transform.position;
	var level = scene.level.transform.rotation;
	// The level's turn about z is read back as 2·atan2(z, w) in degrees, which holds while it
	// turns only about z: a 10° turn gives z = sin 5° and w = cos 5°, so atan2 gives 5°, doubled
	// to 10°.
	Console.WriteLine($"{++frame} ball {ball} vy {scene.ball.GetComponent<Rigidbody>().velocity.y:0.00} level {2 * Math.Atan2(level.z, level.w) * 180 / Math.PI:0.0}"
		+ $" camera {scene.cam.transform.position} riser {scene.riser.transform.position.y:0.00} {scene.indicator.text} bar {scene.bar.fillAmount:0.00} loading {scene.loadingText.active}");
	// Frame sets this only after a script asked for a level and every object has been cleared, so
	// the run stops here.
	if (Application.loadedLevelName != null)
	{
		Console.WriteLine("loaded " + Application.loadedLevelName);
		return;
	}
}

// The scripts on their objects, wired as Unity's inspector would.
public class Scene
{
	public GameObject start = new GameObject(), ball = new GameObject(), level = new GameObject(), cam = At(2, -10), riser = new GameObject(), loadingText = new GameObject();
	public Text indicator;
	public Image bar;
	public ShowAdsManager ads;

	public Scene()
	{
		ball.tag = "ball";
		var jump = ball.AddComponent<Jump>();
		jump.player_R = ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		jump.força = 25000;
		jump.Draio = 1;
		jump.btnStart = start;
		// The ground is a 10 × 1 × 10 box at y −1; its top at −0.5 meets the bottom of the ball's
		// unit box while the ball sits at 0.
		At(-1, 0).AddComponent<Collider>().size = new Vector3(10, 1, 10);
		var rotation = level.AddComponent<Rotation>();
		rotation.rot = 2;
		rotation.btnStart = start;
		cam.AddComponent<movecamera>().objcamera = ball;
		var riserScript = riser.AddComponent<subir>();
		riserScript.upx = 0.01f;
		riserScript.bntStart = start;
		// This trigger gate sits at z 3, so the ball's unit box overlaps it only while the ball's
		// centre lies between z 2 and 4.
		var gate = At(3, 0);
		gate.AddComponent<Collider>().isTrigger = true;
		gate.AddComponent<nextlevel10>();
		var loading = new GameObject().AddComponent<Loadig>();
		loading.LoadingBar = (bar = new GameObject().AddComponent<Image>()).transform;
		loading.TxtIndicador = (indicator = new GameObject().AddComponent<Text>()).transform;
		loading.TxtLoading = loadingText.transform;
		// speed is not public, so it is set through reflection.
		typeof(Loadig).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(loading, 25f);
		new GameObject().AddComponent<menupla>();
		ads = new GameObject().AddComponent<ShowAdsManager>();
	}

	static GameObject At(float y, float z)
	{
		var g = new GameObject();
		g.transform.position = new Vector3(0, y, z);
		return g;
	}
}
