/*
 * Draws a menu with four stacked buttons on the right and a pulsing icon button in the top-left
 * corner. Each frame Update changes the icon's size by 0.4, using say as a frame counter from 0 to
 * 35 and durum as the direction, so the icon grows for 35 frames and then shrinks for 35. Start
 * sets the direction and the starting size that Update then changes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class anasayfaasil : MonoBehaviour
{
    public Transform kapa;

    public Texture2D iconn;

    /// <summary>
    /// Side length of the square icon button, which swings by up to 14 units (35 × 0.4) above its
    /// starting size.
    /// </summary>
    public float genislik;
    public bool durum;
    public int say;

    public virtual void Update()
    {
        if (durum)
        {
            StartCoroutine(wait());
            // When say reaches 35 the direction flips, so say stays between 0 and 35.
            if (say == 35)
                durum = false;
            else
            {
                genislik += 0.4f;
                say++;
            }
        }
        else
        {
            StartCoroutine(wait());
            if (say == 0)
                durum = true;
            else
            {
                genislik -= 0.4f;
                say--;
            }
        }
    }

    // Use this for initialization
    public virtual void Start()
    {
        durum = true;
        // On an 800-pixel-wide screen this starts at about 123.
        genislik = Screen.width / 6.5f;
    }

    public virtual IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
    }

    public virtual void OnGUI()
    {
        float skala = 25;
        // Font size scales from 25 at an 800-pixel width, so a 1600-pixel screen gets 50.
        float surec = skala * (Screen.width / 800f);

        GUI.skin.button.fontSize = (int)surec;

        GUI.backgroundColor = Color.black;
        // All four buttons share the same x position and size (height/1.9 wide, height/8 tall) and
        // differ only in y.
        if (GUI.Button(new Rect(Screen.width / 1.55f, Screen.height / 5, Screen.height / 1.9f, Screen.height / 8), "PLAY"))
            Application.LoadLevel("main_menu");
        if (GUI.Button(new Rect(Screen.width / 1.55f, Screen.height / 2.6f, Screen.height / 1.9f, Screen.height / 8), "CAR PARKING"))
            Application.OpenURL("market://details?id=com.aksoftware.carparking3d");
        if (GUI.Button(new Rect(Screen.width / 1.55f, Screen.height / 1.77f, Screen.height / 1.9f, Screen.height / 8), "MORE"))
            Application.OpenURL("market://search?q=pub:\"dranebex\"");
        if (GUI.Button(new Rect(Screen.width / 1.55f, Screen.height / 1.35f, Screen.height / 1.9f, Screen.height / 8), "EXIT"))
            Application.Quit();

        // A clear background leaves only the icon texture visible on this button.
        GUI.backgroundColor = Color.clear;
        if (GUI.Button(new Rect(10, 10, genislik, genislik), iconn))
        {
            Application.OpenURL("market://details?id=com.aksoftware.truckdelivery");
        }
    }
}
