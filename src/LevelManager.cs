using UnityEngine;

[System.Serializable]
public class LevelManager : MonoBehaviour
{
    // Static, so it outlives a level load: each level starts it again.
    public static bool gameEnded;

    public GUIText guimessage;

    public virtual void Start()
    {
        gameEnded = false;
    }

    public virtual void GameOver(string reason)
    {
        gameEnded = true;
        guimessage.text = reason;
    }

    // Called on every frame once no checkpoint is left; only the first call ends the level.
    public virtual void Win()
    {
        if (!gameEnded)
            GameOver("You Win !!");
    }
}
