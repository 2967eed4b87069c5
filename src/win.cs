using UnityEngine;

/// <summary>
/// Win zone: the tower must stay inside untouched for winTime seconds.
/// </summary>
public class win : MonoBehaviour {
	private float steadyTime;
	public static bool winGame;
	private float winTime = 3;
	private float stepTime = -1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if(Input.GetMouseButtonDown (0)){
			Debug.Log (Time.time);
			steadyTime = 0;
		}
		// Any new entry resets the steady timer, whether or not the mouse is down.
		steadyTime = 0;
		}
	void OnTriggerStay2D(Collider2D other){
		// Time counts only while the mouse is up, so holding a block pauses progress, and once a
		// step however many colliders stay.
		if(Input.GetMouseButton(0)){
		}
		else if(Time.time != stepTime){
		steadyTime += Time.deltaTime;
		stepTime = Time.time;
		}
		if(steadyTime >= winTime && winGame == false){
			// Outside level 9 steadiness alone wins; on level 9 the object must also be tagged
			// heaven.
			if(ShapeTimer.level != 9){
			Debug.Log ("You Win");
				winGame = true;
				// Level advances by one and best is raised when the new level exceeds it.
				PlayerPrefs.SetInt("level", (PlayerPrefs.GetInt("level")+1));
				if(PlayerPrefs.GetInt("level") > PlayerPrefs.GetInt("best")){
					PlayerPrefs.SetInt ("best", PlayerPrefs.GetInt ("level"));
				}
			Time.timeScale = 0;
		}
			else if(other.gameObject.tag == "heaven"){
				Debug.Log ("You Win");
				winGame = true;
				PlayerPrefs.SetInt("level", (PlayerPrefs.GetInt("level")+1));
				if(PlayerPrefs.GetInt("level") > PlayerPrefs.GetInt("best")){
					PlayerPrefs.SetInt ("best", PlayerPrefs.GetInt ("level"));
				}
				Time.timeScale = 0;
			}
		}
	}
}
