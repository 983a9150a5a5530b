/*
 * Tests build each scene through the Scenes helpers, drive its frames and input by hand, and check
 * printed output, static engine state and script fields. The constructor resets level, platform
 * and width, and Said captures only what one action prints. Parallel runs are disabled because
 * input, screen, time and gameEnded are static and shared by every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scenes;

// The stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test writes into its own writer.
	/// </summary>
	StringWriter output = new();

	public ScriptTests()
	{
		Console.SetOut(output);
		// These resets undo the level, platform and width that an earlier test may have changed.
		Application.LoadLevel("test");
		Application.platform = RuntimePlatform.Android;
		Screen.width = 800;
	}

	string Said(Action action)
	{
		// Clearing first makes the result hold only this action's output.
		output.GetStringBuilder().Clear();
		action();
		return output.ToString();
	}

	static void Frames(Action frame, int count)
	{
		for (int i = 0; i < count; i++)
			frame();
	}

	[Fact]
	public void TitleMenuButtons()
	{
		anasayfaasil menu = TitleMenu();
		Assert.Equal("level main_menu\nopen market://details?id=com.aksoftware.carparking3d\nopen market://search?q=pub:\"dranebex\"\nquit\nopen market://details?id=com.aksoftware.truckdelivery\n",
			Said(() => { foreach (int y in new[] { 126, 214, 301, 385 }) Click(menu.OnGUI, 600, y); Click(menu.OnGUI, 50, 50); }));
		Screen.width = 1600;
		menu.OnGUI();
		// Doubling the width from 800 to 1600 is expected to give a button font of 50.
		Assert.Equal(50, GUI.skin.button.fontSize);
	}

	[Fact]
	public void TitleMenuIconPulses()
	{
		anasayfaasil menu = TitleMenu();
		Frames(menu.Update, 35);
		// The icon width is expected to reach 137.08 after 35 frames and fall to 123.08 after 71
		// in total, so it pulses rather than growing steadily.
		Assert.Equal(137.08, menu.genislik, 2);
		Frames(menu.Update, 36);
		Assert.Equal(123.08, menu.genislik, 2);
	}

	[Fact]
	public void TouchMenuActsOnATouchThatBegins()
	{
		anasayfa menu = TouchMenu();
		Touch(menu, menu.img_start, TouchPhase.Stationary);
		Application.platform = RuntimePlatform.WindowsEditor;
		// On WindowsEditor even a Began touch is expected to do nothing, while on IPhonePlayer
		// each touch acts.
		Assert.Equal("", Said(() => Touch(menu, menu.img_start, TouchPhase.Began)));
		Assert.False(menu.banergizle.active);
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Equal("level main_menu\nopen https://play.google.com/store/apps/developer?id=exampledeveloper\nopen http://policy.example/privacy.html\nquit\n",
			Said(() => Array.ForEach(new[] { menu.img_start, menu.img_more, menu.img_policy, menu.img_exit }, image => Touch(menu, image, TouchPhase.Began))));
		// Resetting the banner makes the check below depend on the free touch alone.
		menu.banergizle.active = false;
		Application.platform = RuntimePlatform.Android;
		Touch(menu, menu.img_free, TouchPhase.Began);
		Assert.Equal("free", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("carpmak"));
		Assert.True(menu.banergizle.active && menu.txtloading.enabled);
		Assert.False(menu.img_arka.enabled || menu.img_start.enabled || menu.img_exit.enabled || menu.img_more.enabled || menu.img_free.enabled);
	}

	[Fact]
	public void TouchMenuIconGrowsLeftwardAndOpensItsAddress()
	{
		Screen.width = 700;
		anasayfa menu = TouchMenu();
		// At 700 wide the point (595, 5) misses the icon at first and hits it after 35 frames at
		// width 110.5, so the icon grows toward the left.
		Assert.Equal("", Said(() => Click(menu.OnGUI, 595, 5)));
		Frames(menu.Update, 35);
		Assert.Equal(110.5, menu.genislik, 2);
		Assert.Equal("open market://details?id=com.truckparkingtruckpark013dfree\n", Said(() => Click(menu.OnGUI, 595, 5)));
		Frames(menu.Update, 36);
		Assert.Equal(100, menu.genislik, 2);
	}

	[Fact]
	public void CourseIsWonWhenNoCheckpointIsLeft()
	{
		arabacarpma car = Course(false);
		Assert.Equal("3", car.guiscore.text);
		// agac is created after Start counted three checkpoints. With agac still present the score
		// is expected to be 1, and destroying it lets Win end the level within two frames.
		Collider agac = new GameObject("agac") { tag = "gec" }.AddComponent<Collider>();
		foreach (GameObject gec in GameObject.FindGameObjectsWithTag("gec"))
			car.OnTriggerStay(gec.GetComponent<Collider>());
		car.Update();
		Assert.Equal("1", car.guiscore.text);
		UnityEngine.Object.Destroy(agac.gameObject);
		Frames(car.Update, 2);
		Assert.Equal("You Win !!", car.levelManager.guimessage.text);
		Hit(car, "duvar");
		Assert.Equal("You Win !!", car.levelManager.guimessage.text);
	}

	[Theory, InlineData("duvar"), InlineData("su")]
	public void CrashEndsTheGameOnce(string obstacle)
	{
		arabacarpma car = Course(false);
		Hit(car, "agac");
		Assert.False(LevelManager.gameEnded);
		Hit(car, obstacle);
		Assert.Equal("Crashed !!", car.levelManager.guimessage.text);
		// With every checkpoint destroyed, Update would reach Win, but gameEnded is already true,
		// so the crash message stays.
		Frames(() => UnityEngine.Object.Destroy(GameObject.FindGameObjectsWithTag("gec")[0]), 3);
		car.Update();
		Assert.Equal("Crashed !!", car.levelManager.guimessage.text);
	}

	[Fact]
	public void PointsPopupShowsOnlyWithDrm()
	{
		arabacarpma car = Course(true);
		Assert.InRange(car.Point, 50, 200);
		Assert.Equal(Math.Round(car.Point), car.Point);
		Time.deltaTime = 1 / 30f;
		car.Point = 150;
		// With deltaTime at 1/30, alpha is expected to stay 1 through 50 OnGUI calls and reach 0
		// by 57.
		Assert.Equal("label \"+ 150\" at 393,238 alpha 1\n", Said(car.OnGUI));
		Frames(car.OnGUI, 49);
		Assert.Equal(1, GUI.color.a, 2);
		Frames(car.OnGUI, 7);
		Assert.Equal(0, GUI.color.a, 2);
		// A course without drm is expected to draw no points popup.
		Assert.Equal("", Said(Course(false).OnGUI));
	}
}
