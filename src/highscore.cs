using UnityEngine;

[System.Serializable]
public class highscore : MonoBehaviour
{

    public virtual void Start()
    {
        // Expects "minutes:seconds"; a missing key or a value without a colon makes Split or Parse
        // throw.
        string num1 = PlayerPrefs.GetString("Score");
        string num2 = num1.Split(":"[0])[0];
        string num3 = num1.Split(":"[0])[1];
        // Stored best is whole seconds, e.g. "2:05" gives 125.
        int num4 = int.Parse(num2) * 60 + int.Parse(num3);
        if (num4 > PlayerPrefs.GetInt("Highscore"))
        {
            PlayerPrefs.SetInt("Highscore", num4);
            guiText.text = num1;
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
