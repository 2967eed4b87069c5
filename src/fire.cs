/*
 * Sets fire to the blocks this block touches and spreads itself to them. When it hits anything
 * except the platform, it takes a shape word from the other object's name. Unless that object is a
 * super, bomb or heavy block, it retags and renames the object and adds this same component with a
 * fire sprite. It can also attach a flame effect. Separately, holding the mouse on this block
 * removes ShapeMove, and a later press gives it back.
 */
using UnityEngine;

public class fire : MonoBehaviour {
	private float holdTime;
	private float burnTime;	
	private string shape;
	private bool held;
	public GameObject fireParticles;
	private GameObject flames;
	// Use this for initialization
	void Start () {
		holdTime = 0;
		burnTime = 0;
	}
	// Update is called once per frame
	void Update () {
		if(held){
			holdTime += Time.deltaTime;
		}
		// Only the 0.5 to 1 second stretch of held time removes ShapeMove. holdTime is reset only
		// when OnMouseDown adds ShapeMove back.
		if(holdTime >= 0.5f && holdTime < 1){
			DestroyImmediate (gameObject.GetComponent("ShapeMove"), true);
		}
		burnTime += Time.deltaTime;
	}
	void OnCollisionEnter2D(Collision2D other){
		if(other.gameObject.name != "platform"){
			if(other.gameObject.name.Contains ("Square")){
				shape = "Square";
			}
			if(other.gameObject.name.Contains ("Triangle")){
				shape = "Triangle";
			}
			if(other.gameObject.name.Contains ("Circle")){
				shape = "Circle";
			}
			if(other.gameObject.name.Contains ("Rectangle")){
				shape = "Rectangle";
			}
			if(other.gameObject.name.Contains ("Hexagon")){
				shape = "Hexagon";
			}
			if(other.gameObject.name.Contains ("Pentagon")){
				shape = "Pentagon";
			}
			if(other.gameObject.name.Contains ("Trapezoid")){
				shape = "Trapezoid";
			}
			// If no shape word matched, shape keeps its value from an earlier hit. While it is
			// still null the path becomes "fireFlames".
			fireParticles = Resources.Load<GameObject>("fire"+shape+"Flames");		
		if(!other.gameObject.name.Contains("super") && !other.gameObject.name.Contains("bomb") && !other.gameObject.name.Contains("heavy")){
		if(other.gameObject.name.Contains("heaven")){
			other.gameObject.transform.GetChild(0).particleSystem.Stop();
		}
		other.gameObject.tag = "fire";
		other.gameObject.name = "fire"+shape;
		if(!other.gameObject.GetComponent("fire")){
				other.gameObject.AddComponent("fire");
			other.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("fire"+shape);
		}
		// A burning block has its flame object as its first child, so this check keeps it from
		// getting a second effect. A star child does not block the flames.
		if(other.gameObject.transform.childCount == 0 || other.gameObject.transform.GetChild(0).name.Contains ("star")){
			Vector3 pos = other.transform.position;
			pos.z = -2;
			Vector3 rotation = new Vector3(270,0,0);
			flames = (GameObject)Instantiate (fireParticles, pos, Quaternion.Euler(rotation));
			flames.transform.parent = other.gameObject.transform;
			}
		}
			}
	}
	void OnMouseDown(){
		held = true;
		if(holdTime >= 1){
			if(gameObject.GetComponent("ShapeMove") == false){
			gameObject.AddComponent ("ShapeMove");
			holdTime = 0;
			}
		}
	}
	void OnMouseUp(){
		held = false;
	}
}
