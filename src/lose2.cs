/*
 * Ends the game when two touching objects share the first two characters of their names. Each
 * guard passes unless both sides carry that tag or heaven name. Both names need at least two
 * characters, or Substring throws.
 */
using UnityEngine;

public class lose2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// superBlock adds this component to every shape while level 3 is active.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		Debug.Log (gameObject.name.Substring(0,2));
		Debug.Log (other.gameObject.name.Substring(0,2));
		if(gameObject.tag != "fire" || other.gameObject.tag != "fire"){
		if(gameObject.tag != "bomb" || other.gameObject.tag != "bomb"){
		if(gameObject.tag != "heavy" || other.gameObject.tag != "heavy"){
		if(!gameObject.name.Contains("heaven") || !other.gameObject.name.Contains("heaven")){
		if(gameObject.tag != "super" || other.gameObject.tag != "super"){
		if(gameObject.name.Substring(0,2) == other.gameObject.name.Substring(0,2)){
			ShapeTimer.loseGame = true;
		Debug.Log (other.gameObject);
		Debug.Log (gameObject.tag);
		Debug.Log (other.gameObject.tag);
			Time.timeScale = 0;
		}
		}
		}
		}
		}
		}
	}
}
