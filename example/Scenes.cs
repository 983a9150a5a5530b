// The engine's part: lays out each scene from the scripts, runs frames, gives input.
using System;
using UnityEngine;
using static Scenes;

// Top-level statements run the title menu, the touch menu and two courses in that order, and each
// scene inherits the static Screen and Application settings left by the one before it.
Console.WriteLine("== title menu (anasayfaasil), 800x480");
anasayfaasil title = TitleMenu();
Pulse(title);
Console.WriteLine("click PLAY, CAR PARKING, MORE, EXIT, icon:");
// Each y gets its own Click, because Click clears the click position after a single OnGUI call.
foreach (int y in new[] { 126, 214, 301, 385 })
	Click(title.OnGUI, 600, y);
Click(title.OnGUI, 50, 50);
Console.Write("button font " + GUI.skin.button.fontSize);
// The next OnGUI call shows whether the button font size follows Screen.width; the tests expect 50
// at 1600 wide.
Screen.width = 1600;
title.OnGUI();
Console.WriteLine(", at 1600 wide " + GUI.skin.button.fontSize);

Console.WriteLine("== touch menu (anasayfa), 700x480, Android");
Screen.width = 700;
Application.platform = RuntimePlatform.Android;
anasayfa menu = TouchMenu();
Pulse(menu);
Console.Write("click icon: ");
Click(menu.OnGUI, 695, 5);
// Printing banergizle after a held Stationary touch shows whether a touch that has not just begun
// is acted on. The loop below sends only Began touches.
Touch(menu, menu.img_start, TouchPhase.Stationary);
Console.WriteLine("held touch on start: banner active " + menu.banergizle.active);
// img_free comes last because the tests expect touching it to hide the menu images, which would
// leave the later images untouchable.
foreach (GUITexture image in new[] { menu.img_start, menu.img_more, menu.img_policy, menu.img_exit, menu.img_free })
{
	Console.Write("touch " + image.name + ": ");
	Touch(menu, image, TouchPhase.Began);
}
Console.WriteLine($"banner active {menu.banergizle.active}, carpmak {PlayerPrefs.GetInt("carpmak")}, menu shown {menu.img_arka.enabled}, loading shown {menu.txtloading.enabled}");

Console.WriteLine("== course (arabacarpma), 800x480, drm on");
Screen.width = 800;
arabacarpma car = Course(true);
// Course creates three gec-tagged objects, and the tests expect the score to show 3 before any of
// them is passed.
Console.WriteLine($"Point {car.Point}, score {car.guiscore.text}");
foreach (GameObject gec in GameObject.FindGameObjectsWithTag("gec"))
{
	car.OnTriggerStay(gec.GetComponent<Collider>());
	// Update runs after each trigger so the score and message printed for that checkpoint are
	// current.
	car.Update();
	Console.WriteLine($"through {gec.name}: score {car.guiscore.text}, message \"{car.levelManager.guimessage.text}\"");
}
Console.WriteLine("popup at effect 25, 50, 53.5, 57:");
foreach (float effect in new[] { 25, 25, 3.5f, 3.5f })
{
	Time.deltaTime = effect / 30;
	car.OnGUI();
}
Console.Write("== second course: ");
Application.LoadLevel("course");
// Course calls LevelManager.Start, which clears the static gameEnded. That lets the second course
// end even though it shares that flag with the first.
car = Course(false);
Hit(car, "duvar");
Console.WriteLine($"hit duvar: message \"{car.levelManager.guimessage.text}\"");

public static class Scenes
{
	public static anasayfaasil TitleMenu()
	{
		anasayfaasil menu = new GameObject("anasayfaasil").AddComponent<anasayfaasil>();
		menu.Start();
		return menu;
	}

	public static anasayfa TouchMenu()
	{
		anasayfa menu = new GameObject("anasayfa").AddComponent<anasayfa>();
		menu.img_arka = Image("arka", 0);
		menu.img_start = Image("start", 300);
		menu.img_free = Image("free", 240);
		menu.img_more = Image("more", 180);
		menu.img_exit = Image("exit", 120);
		menu.img_policy = Image("policy", 60);
		menu.txtloading = new GameObject("loading").AddComponent<GUIText>();
		menu.txtloading.enabled = false;
		menu.banergizle = new GameObject("banner") { active = false };
		menu.Start();
		return menu;
	}

	/// <summary>
	/// Every image is 100x40 at x 300 and the callers space their y values 60 apart, so no two
	/// rectangles overlap. For example, start covers x 300 to 400 and y 300 to 340.
	/// </summary>
	static GUITexture Image(string name, float y)
	{
		GUITexture image = new GameObject(name).AddComponent<GUITexture>();
		image.pixelInset = new Rect(300, y, 100, 40);
		return image;
	}

	public static arabacarpma Course(bool drm)
	{
		new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		LevelManager levelManager = new GameObject("levelManager").AddComponent<LevelManager>();
		levelManager.guimessage = levelManager.gameObject.AddComponent<GUIText>();
		for (int i = 1; i <= 3; i++)
			new GameObject("gec" + i) { tag = "gec" }.AddComponent<Collider>();
		arabacarpma car = new GameObject("car").AddComponent<arabacarpma>();
		car.transform.position = new Vector3(3, 0, 0);
		car.levelManager = levelManager;
		car.guiscore = new GameObject("score").AddComponent<GUIText>();
		car.Point = 100;
		car.drm = drm;
		// The level manager starts before the car, so the static gameEnded is already false when
		// the car's Start runs.
		levelManager.Start();
		car.Start();
		return car;
	}

	/// <summary>
	/// The click lasts exactly one onGUI call, and clearing it afterwards keeps later GUI passes
	/// from seeing it again.
	/// </summary>
	public static void Click(Action onGUI, float x, float y)
	{
		Input.click = new Vector2(x, y);
		onGUI();
		Input.click = null;
	}

	public static void Touch(anasayfa menu, GUITexture image, TouchPhase phase)
	{
		// The touch lands one pixel inside the lower-left corner of the image's pixelInset, at
		// (301, 301) for start. It is cleared after a single Update.
		Input.touches = [new Touch(new Vector2(image.pixelInset.x + 1, image.pixelInset.y + 1), phase)];
		menu.Update();
		Input.touches = [];
	}

	/// <summary>
	/// A fresh object with the given name is the collider. The tests expect duvar and su to end the
	/// game and agac not to.
	/// </summary>
	public static void Hit(arabacarpma car, string name) => car.OnCollisionEnter(new Collision { collider = new GameObject(name).AddComponent<Collider>() });

	/// <summary>
	/// dynamic lets both menu types be passed, since each has genislik, Update and OnGUI. The
	/// prints at frames 0, 35 and 71 match the frame counts the pulse tests check.
	/// </summary>
	public static void Pulse(dynamic menu)
	{
		Console.Write("icon at frame 0, 35, 71: " + menu.genislik);
		for (int frame = 1; frame <= 71; frame++)
		{
			menu.Update();
			menu.OnGUI();
			if (frame == 35 || frame == 71)
				Console.Write(", " + menu.genislik);
		}
		Console.WriteLine();
	}
}
