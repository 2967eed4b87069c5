/*
 * Crushes objects lying below it while it falls. Triggers below it and a mouse press clear the
 * falling flag, and letting go of the mouse sets it again.
 */
using UnityEngine;

public class heavy : MonoBehaviour {
	private float holdTime;
	private bool held;
	private bool falling = true;
	// Use this for initialization
	void Start () {
		holdTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(held){
			holdTime += Time.deltaTime;
		}
		// holdTime is never reset, so after one second of total holding, any ShapeMove added back
		// is removed again on every frame.
		if(holdTime >= 1){
			DestroyImmediate (gameObject.GetComponent("ShapeMove"), true);
		}
	}
	void OnCollisionEnter2D(Collision2D other){
			if(falling){
			Vector3 otherPos = other.transform.position;
			if(otherPos.y < this.gameObject.transform.position.y){
				Destroy (other.gameObject);
			}
		}

	}
	void OnTriggerEnter2D(Collider2D other){
		Vector3 otherPos = other.transform.position;
		if(otherPos.y < this.gameObject.transform.position.y){
			falling = false;
		}
	}
	void OnTriggerStay2D(Collider2D other){
		Vector3 otherPos = other.transform.position;
			if(otherPos.y < this.gameObject.transform.position.y){
				falling = false;
			}
	}
	void OnMouseDown(){
		held = true;
		falling = false;
	}
	void OnMouseUp(){
		held = false;
		falling = true;
	}
}
