/*
 * Handles the player car. It removes objects named "gec" that it touches and writes the count of
 * objects tagged "gec" to a score text, which Update refreshes each frame. Update calls
 * levelManager.Win once that count reaches zero. Hitting an object named duvar or su calls
 * levelManager.GameOver, but only while LevelManager.gameEnded is unset.
 */
using UnityEngine;

[System.Serializable]
public class arabacarpma : MonoBehaviour
{
    public LevelManager levelManager;

    public GUIText guiscore;

    public float Point;

    private float GetHitEffect;

    private float targY;

    private Vector3 PointPosition;

    public GUISkin PointSkin;

    public GUISkin PointSkinShadow;

    public bool drm;

    // Use this for initialization
    public virtual void Start()
    {
        // Sets Point to a random whole number between half and double its inspector value, so 10
        // becomes 5 to 20.
        this.Point = Mathf.Round(Random.Range(this.Point / 2, this.Point * 2));
        PointPosition = transform.position;
        targY = Screen.height / 2;

        int gecObjeSayisi = GameObject.FindGameObjectsWithTag("gec").Length;
        guiscore.text = gecObjeSayisi.ToString();
    }

    public virtual void OnTriggerStay(Collider other)
    {
        // Objects are removed by name match, while the count in Update goes by tag.
        if (other.name.Contains("gec"))
            Destroy(other.gameObject);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if ((collision.collider.name == "duvar" || collision.collider.name == "su") && !LevelManager.gameEnded)
        {
            levelManager.GameOver("Crashed !!");

        }
    }

    public virtual void OnGUI()
    {
        if (drm)
        {
            Vector3 screenPosition = Camera.main.WorldToScreenPoint(PointPosition);
            GetHitEffect += Time.deltaTime * 30;
            // Alpha stays at 1 or more until GetHitEffect reaches 50, about 1.7 seconds at 30 per
            // second, then falls to 0 over the next 7 units.
            GUI.color = new Color(1f, 1f, 1f, 1 - ((GetHitEffect - 50) / 7));
            GUI.Label(new Rect(screenPosition.x - 10, targY - 2, 120, 120), "+ " + Point);
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        int gecObjeSayisi = GameObject.FindGameObjectsWithTag("gec").Length;
        guiscore.text = gecObjeSayisi.ToString();

        if (gecObjeSayisi == 0)
        {
            levelManager.Win();
        }
    }
}
