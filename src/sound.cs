using UnityEngine;

/// <summary>
/// Static mute flag read by menuAudio; clicking flips it and swaps the icon.
/// </summary>
public class sound : MonoBehaviour {
	public static bool muted;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(muted){
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("soundOn");
			muted = false;
		}
		else if(!muted){
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("soundOff");
			muted = true;
		}
	}
}
