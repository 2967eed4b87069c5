using UnityEngine;

/// <summary>
/// Shows the end-of-game message each frame; a win also saves the timer text as the score.
/// </summary>
public class guiWinLoseUpdate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		string timerText = GameObject.Find ("Timer GUI Text").guiText.text;
		// Win is checked before lose, so if both flags are set the win message shows.
		if(win.winGame){
		guiText.text = "YOU WIN";
			PlayerPrefs.SetString ("Score",timerText);
		}
		else if(ShapeTimer.loseGame){
			guiText.text = "YOU LOSE";
		}
		else{
			guiText.text = string.Empty;
		}
	}
}
