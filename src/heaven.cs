using UnityEngine;

/// <summary>
/// Tags a heaven block "heaven" while it touches this object and clears the tag when contact ends.
/// </summary>
public class heaven : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D(Collision2D other){
		if(other.gameObject.name.Contains ("heaven")){
			other.gameObject.tag = "heaven";
		}
	}
	void OnCollisionExit2D(Collision2D other){
		if(other.gameObject.name.Contains ("heaven")){
			other.gameObject.tag = "Untagged";
		}
	}
}
