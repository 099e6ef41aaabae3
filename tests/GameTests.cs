/*
 * Builds the example Scene and drives it through Engine.Frame with a button held for a chosen
 * number of frames, then checks what each script is expected to do: jumping, keeping the ball on
 * its line, turning the level, the loading bar, level loads, the camera, the riser, the gates and
 * the ads. The constructor empties the global object list and the loaded level name before
 * building a fresh Scene, and it captures console output so that ad messages can be checked. Frame
 * counts turn into time through the 0.02 s deltaTime.
 */
using System;
using System.IO;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// One class, so that the tests take turns over the stand-ins' static state.
public class GameTests
{
	readonly StringWriter output = new StringWriter();
	readonly Scene scene;

	public GameTests()
	{
		// Without this, objects from an earlier test would stay live and receive Start, Update and
		// trigger messages.
		GameObject.all.Clear();
		Application.loadedLevelName = null;
		Console.SetOut(output);
		scene = new Scene();
	}

	void Frames(int count, string button = "")
	{
		// The button stays down for all count frames; with the default empty name no real button
		// is pressed.
		CrossPlatformInputManager.SetButtonDown(button);
		for (var i = 0; i < count; i++)
			Engine.Frame();
		CrossPlatformInputManager.SetButtonUp(button);
	}

	Transform Ball => scene.ball.transform;

	[Fact]
	public void JumpLiftsTheBallAfterStart()
	{
		scene.start.SetActive(false);
		Frames(1, "Jump");
		Frames(1);
		// The expected vertical speed is força × deltaTime × deltaTime, here 25000 × 0.02 × 0.02 =
		// 10, compared to three decimals.
		Assert.Equal(scene.ball.GetComponent<Jump>().força * Time.deltaTime * Time.deltaTime, scene.ball.GetComponent<Rigidbody>().velocity.y, 3);
		Assert.True(Ball.position.y > 0);
	}

	[Fact]
	public void JumpWaitsForStartAndForGround()
	{
		// The start object is still active, so the press must do nothing; with no gravity the ball
		// stays at 0.
		Frames(3, "Jump");
		Assert.Equal(0, Ball.position.y);
		scene.start.SetActive(false);
		Ball.position = new Vector3(0, 5, 0);
		Frames(1, "Jump");
		Frames(2);
		Assert.Equal(5, Ball.position.y);
		Ball.position = new Vector3(0, 0, 0);
		// No button is held now, yet the ball must rise once it is back on the ground, so a press
		// made in the air is expected to be kept.
		Frames(1);
		Assert.True(Ball.position.y > 0);
	}

	[Fact]
	public void BallIsKeptOnItsLine()
	{
		scene.start.SetActive(false);
		Ball.position = new Vector3(1, -3, 2);
		Ball.rotation = new Quaternion(0.1f, 0.2f, 0.3f, 0.9f);
		Frames(1);
		// Position x and z are expected to return to 0, and the rotation keeps only its w, which
		// stays 0.9 with no normalizing.
		Assert.Equal((new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0.9f)), (Ball.position, Ball.rotation));
	}

	[Fact]
	public void RotationTurnsTheLevelBothWaysAfterStart()
	{
		var rot = scene.level.GetComponent<Rotation>().rot;
		Func<float> angle = () => 2 * MathF.Atan2(scene.level.transform.rotation.z, scene.level.transform.rotation.w) * 180 / MathF.PI;
		Frames(2, "Direita");
		Assert.Equal(0, angle());
		scene.start.SetActive(false);
		Frames(2, "Direita");
		// With rot 2, two Direita frames give −4°, then three Esquerda frames add 6° for +2°.
		Assert.Equal(-2 * rot, angle(), 3);
		Frames(3, "Esquerda");
		Assert.Equal(rot, angle(), 3);
	}

	[Fact]
	public void LoadingBarFillsThenShowsDone()
	{
		// 100 frames are 2 s and must show half; 201 frames in all must show DONE and hide the
		// loading text.
		Frames(100);
		Assert.Equal(("50%", 0.5f, true), (scene.indicator.text, scene.bar.fillAmount, scene.loadingText.active));
		Frames(101);
		Assert.Equal(("DONE", 1f, false), (scene.indicator.text, scene.bar.fillAmount, scene.loadingText.active));
	}

	[Fact]
	public void ContinueLoadsLevel2()
	{
		Frames(1);
		Assert.Null(Application.loadedLevelName);
		Frames(1, "continue");
		// LoadLevel takes effect at the end of the frame that pressed continue.
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void CameraKeepsItsOffset()
	{
		// At the start the offset is (0, 2, −10), from the camera at y 2 and z −10.
		var offset = scene.cam.transform.position - Ball.position;
		Frames(1);
		Ball.position = new Vector3(1, 2, 3);
		Frames(1);
		Assert.Equal(Ball.position + offset, scene.cam.transform.position);
	}

	[Theory]
	[InlineData(typeof(nextlevel10), "ball", "Level10")]
	[InlineData(typeof(nextlevel11), "ball", "Level11")]
	[InlineData(typeof(nextlevel12), "ball", "Level12")]
	[InlineData(typeof(nextlevel13), "ball", "Level13")]
	[InlineData(typeof(nextlevel14), "ball", "Level14")]
	[InlineData(typeof(nextlevel10), "other", null)]
	public void GateLoadsItsLevelForTheBallOnly(Type gate, string tag, string level)
	{
		scene.ball.tag = tag;
		var trigger = new GameObject();
		trigger.AddComponent<Collider>().isTrigger = true;
		// This trigger sits at the origin, so it overlaps the ball in the first frame.
		trigger.AddComponent(gate);
		Frames(1);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void RiserRisesAfterStart()
	{
		Frames(2);
		Assert.Equal(0, scene.riser.transform.position.y);
		scene.start.SetActive(false);
		Frames(3);
		Assert.Equal(3 * scene.riser.GetComponent<subir>().upx, scene.riser.transform.position.y, 4);
	}

	[Fact]
	public void AdButtonsShowTheirAdThreeSecondsLaterAndLoadLevel1()
	{
		Frames(1);
		Assert.Contains("Banner at Bottom", output.ToString());
		scene.ads.carregaPanfleto();
		// The ad was asked for at 0.02 s; 140 frames reach 2.82 s, short of three seconds, and 20
		// more reach 3.22 s.
		Frames(140);
		Assert.Null(Application.loadedLevelName);
		Frames(20);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.EndsWith("interstitial shown\nad: banner destroyed\nad: interstitial destroyed\n", output.ToString());

		Application.loadedLevelName = null;
		// The load cleared every object, so a new Scene is built; scene still refers to the first
		// one.
		new Scene().ads.cerregaVideo();
		// Checks that the first manager, ended with its level, has no handler left on its video's
		// OnAdRewarded.
		Assert.DoesNotContain(scene.ads.rewardBasedVideo.OnAdRewarded.GetInvocationList(), handler => handler.Target == scene.ads);
		Frames(140);
		Assert.Null(Application.loadedLevelName);
		Frames(20);
		Assert.Contains("video shown", output.ToString());
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void AdThatIsNotLoadedShowsNothing()
	{
		Frames(1);
		// Show is called before anything has loaded, and then 160 frames must pass without a level
		// load.
		scene.ads.interstitialAd.Show();
		scene.ads.rewardBasedVideo.Show();
		scene.ads.carregaPanfleto();
		scene.ads.cerregaVideo();
		Frames(160);
		Assert.Null(Application.loadedLevelName);
	}
}
