/*
 * Start button that requests an interstitial ad, sets the level keys to 1 on first run, shows the
 * best level, and loads the game1 scene when clicked.
 */
using UnityEngine;

[System.Serializable]
public class loadNewGame : MonoBehaviour
{

    public TextMesh levelText;
    public virtual void Start()
    {
        AdmobAd.Instance().LoadInterstitialAd();

        if (!PlayerPrefs.HasKey("firstTime"))
        {
            PlayerPrefs.SetInt("firstTime", 1);
            PlayerPrefs.SetInt("level", 1);
            PlayerPrefs.SetInt("best", 1);
        }
        levelText.text = PlayerPrefs.GetInt("best").ToString();
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Writes the displayed number back into the level key every frame, and int.Parse throws if
        // the text is not a number.
        PlayerPrefs.SetInt("level", int.Parse(levelText.text));
    }

    public virtual void OnMouseUp()
    {
		Application.LoadLevel("game1");
	}
    public virtual void Main()
    {
        
    }

}
