/*
 * Ends the game when a collider that is not super enters, unless super invincibility is running.
 */
using UnityEngine;

public class lose : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D other){
		if(!other.name.Contains ("super") && superBlock.invincible >= 10){

		// A bomb-tagged object loses only through a collider that is not a circle.
		if(other.tag != "bomb" || other.tag == "bomb" && other.GetType() != typeof(CircleCollider2D)){
			Debug.Log ("GAMEOVER");
			ShapeTimer.loseGame  = true;
			Time.timeScale = 0;
		}
		}
	}


}
