using UnityEngine;

/// <summary>
/// Pause toggle shared through the static paused flag; timeScale 0 freezes play.
/// </summary>
public class pause : MonoBehaviour {
	public static bool paused;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// While paused, any left click resumes, so the unpause in OnMouseUp below can also trigger
		// on the same click.
		if(Input.GetMouseButtonDown (0) && paused){
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("pauseOff");
			Time.timeScale = 1;
			paused = false;
		}
	}
	void OnMouseUp(){
		if(paused == false){
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("pauseOn");
			Time.timeScale = 0;
			paused = true;
		}
		else if(paused){
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("pauseOff");
			Time.timeScale = 1;
			paused = false;
		}
	}
}
