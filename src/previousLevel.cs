/*
 * Previous-level button that hides at level "1". A click shows the saved level minus one, so a
 * saved 5 shows "4".
 */
using UnityEngine;

public class previousLevel : MonoBehaviour {
	
	public TextMesh levelText;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(levelText.text == "1"){
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
		else{
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
			gameObject.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	void OnMouseUp(){
		levelText.text = (PlayerPrefs.GetInt("level")-1).ToString ();
	}
}
