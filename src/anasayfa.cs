using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class anasayfa : MonoBehaviour
{
	public GUITexture img_start;
	public GUITexture img_free;
	public GUITexture img_more;
	public GUITexture img_exit;
	public GUITexture img_arka;
	public GUITexture img_policy;
	public GUIText txtloading;
	public GameObject banergizle;
	/// <summary>
	/// Side length in pixels of the square icon button drawn in OnGUI; Update moves it by 0.3 every
	/// frame.
	/// </summary>
	public float genislik;
	/// <summary>
	/// True while the icon grows, false while it shrinks.
	/// </summary>
	public bool durum;
	/// <summary>
	/// Step counter between 0 and 35 that decides when the pulse turns around.
	/// </summary>
	public int say;
	public Texture2D iconn;
	/// <summary>
	/// After 35 steps of 0.3 the size has grown by 10.5 pixels, then it shrinks back over 35 steps,
	/// so the icon pulses between its start size and that size plus 10.5.
	/// </summary>
	public void Update()
	{
		if (this.durum)
		{
			base.StartCoroutine(this.wait());
			if (this.say != 35)
			{
				this.genislik += 0.3f;
				this.say++;
			}
			else
			{
				this.durum = false;
			}
		}
		else
		{
			base.StartCoroutine(this.wait());
			if (this.say != 0)
			{
				this.genislik -= 0.3f;
				this.say--;
			}
			else
			{
				this.durum = true;
			}
		}
		// Touches are checked only on Android and iPhone, and only in the Began phase, so a held
		// finger fires a button once.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Touch[] touches = Input.touches;
			for (int i = 0; i < touches.Length; i++)
			{
				if (this.img_start.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began)
				{
					this.banergizle.active = true;
					Application.LoadLevel("main_menu");
				}
				if (this.img_free.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began)
				{
					// Stores 1 under this key, then hides the menu images and shows the loading
					// text before the level loads.
					PlayerPrefs.SetInt("carpmak", 1);
					this.banergizle.active = true;
					this.img_arka.enabled = false;
					this.img_start.enabled = false;
					this.img_exit.enabled = false;
					this.img_more.enabled = false;
					this.img_free.enabled = false;
					this.txtloading.enabled = true;
					Application.LoadLevel("free");
				}
				if (this.img_more.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began)
				{
					this.banergizle.active = true;
					Application.OpenURL("https://play.google.com/store/apps/developer?id=exampledeveloper");
				}
				if (this.img_policy.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began)
				{
					Application.OpenURL("http://policy.example/privacy.html");
				}
				if (this.img_exit.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began)
				{
					Application.Quit();
				}
			}
		}
	}
	public void OnGUI()
	{
		// A clear background leaves only the icon texture visible.
		GUI.backgroundColor = Color.clear;
		// The rect is anchored to the top-right corner, so growth extends leftward and downward;
		// for a 700-pixel-wide screen the start rect is (600, 1, 100, 100).
		if (GUI.Button(new Rect(Screen.width - this.genislik, 1, this.genislik, this.genislik), this.iconn))
		{
			Application.OpenURL("market://details?id=com.truckparkingtruckpark013dfree");
		}
	}
	public void Start()
	{
		this.durum = true;
		// The icon starts at one seventh of the screen width.
		this.genislik = Screen.width / 7f;
	}
	public IEnumerator wait()
	{
		yield return new WaitForSeconds(5);
	}
}
