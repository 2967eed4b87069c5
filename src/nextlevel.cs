/*
 * Next-level button that hides its sprite and collider once the shown level equals the saved best.
 * A click shows the saved level plus one, not the shown level plus one.
 */
using UnityEngine;

public class nextlevel : MonoBehaviour {

	public TextMesh levelText;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(levelText.text == PlayerPrefs.GetInt("best").ToString()){
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
		else{
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
			gameObject.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	void OnMouseUp(){
				levelText.text = (PlayerPrefs.GetInt("level")+1).ToString();
	}
}
