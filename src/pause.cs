using UnityEngine;

/// <summary>
/// Pause toggle shared through the static paused flag; timeScale 0 freezes play.
/// </summary>
public class pause : MonoBehaviour {
	public static bool paused;
	private bool resumed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// While paused, any left click resumes; resumed marks that click, so that OnMouseUp below
		// doesn't pause again when it ends on this button.
		if(Input.GetMouseButtonDown (0)){
			resumed = paused;
		}
		if(Input.GetMouseButtonDown (0) && paused){
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("pauseOff");
			Time.timeScale = 1;
			paused = false;
		}
	}
	void OnMouseUp(){
		if(paused == false && resumed == false){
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
