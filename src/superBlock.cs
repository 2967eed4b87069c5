/*
 * Counts super invincibility in a static timer shared with lose.cs. Touching a super pickup
 * removes lose2 and lose3 from every shape, resets the timer and destroys the pickup. Update then
 * shows the block and adds the rules back.
 */
using UnityEngine;

public class superBlock : MonoBehaviour {
	/// <summary>
	/// Seconds since the last pickup. It starts at 10, so play begins unprotected, and lose.cs ends
	/// games only from 10 on.
	/// </summary>
	public static float invincible = 10;
	private bool used;
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		// Above 10 seconds the null checks add each rule once per shape. From 8 to 10 the
		// half-alpha sprite warns, and below 8 the block is hidden.
		if(invincible > 10){
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
			if(ShapeTimer.activeLevels[3]){	
					for(int i = 0; i < ShapeTimer.shapes.Length; i++){
				if(ShapeTimer.shapes[i].GetComponent("lose2") == null){
					ShapeTimer.shapes[i].AddComponent("lose2");
				}
				}
			}
			if(ShapeTimer.activeLevels[6]){
				for(int i = 0; i < ShapeTimer.shapes.Length; i++){
					if(ShapeTimer.shapes[i].GetComponent("lose3") == null){
						ShapeTimer.shapes[i].AddComponent("lose3");
					}
				}
			}
		}
		else if(invincible > 8){
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		else{
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
		invincible+=Time.deltaTime;
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.name.Contains ("super")){
			for(int i = 0; i < ShapeTimer.shapes.Length; i++){
				if(ShapeTimer.shapes[i].GetComponent("lose2") != null){
					DestroyImmediate (ShapeTimer.shapes[i].GetComponent("lose2"), true);
				}
				if(ShapeTimer.shapes[i].GetComponent("lose3") != null){
					DestroyImmediate (ShapeTimer.shapes[i].GetComponent("lose3"), true);
				}
			}
			invincible = 0;
			Destroy (other.gameObject);
		}
	}
}
