/*
 * Reads the last "minutes:seconds" score from PlayerPrefs, saves it in seconds as the highscore if
 * it is higher, and shows either that score or the stored highscore.
 */
using UnityEngine;

[System.Serializable]
public class highscore : MonoBehaviour
{

    public virtual void Start()
    {
        string time = PlayerPrefs.GetString("Score");
        string minutes = time.Split(':')[0];
        string seconds = time.Split(':')[1];
        // For "2:05" this gives 2*60+5 = 125 seconds.
        int totalSeconds = int.Parse(minutes) * 60 + int.Parse(seconds);
        // PlayerPrefs.GetInt returns 0 when the key is absent, so the first positive score is
        // stored.
        if (totalSeconds > PlayerPrefs.GetInt("Highscore"))
        {
            PlayerPrefs.SetInt("Highscore", totalSeconds);
            guiText.text = time;
        }
        else
            guiText.text = Mathf.Floor(PlayerPrefs.GetInt("Highscore") / 60) + ":" + (PlayerPrefs.GetInt("Highscore") % 60).ToString("00");
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }
}
