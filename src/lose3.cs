/*
 * Works like lose2, but ends the game when the two touching objects have the same tag. The special
 * tags are exempt only when both sides carry them.
 */
using UnityEngine;

public class lose3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter2D(Collision2D other){
		Debug.Log (gameObject.name.Substring(0,2));
		Debug.Log (other.gameObject.name.Substring(0,2));
		if(gameObject.tag != "fire" || other.gameObject.tag != "fire"){
			if(gameObject.tag != "bomb" || other.gameObject.tag != "bomb"){
			if(gameObject.tag != "heavy" || other.gameObject.tag != "heavy"){
		// Unlike lose2, heaven is checked by tag here, which heaven.cs sets while heaven blocks
		// touch.
		if(gameObject.tag != "heaven" || other.gameObject.tag != "heaven"){
		if(gameObject.tag != "super" || other.gameObject.tag != "super"){
		if(gameObject.tag == other.gameObject.tag){
			ShapeTimer.loseGame = true;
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
