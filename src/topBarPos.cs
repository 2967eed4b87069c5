/*
 * Puts this bar at startup 85 percent up and centred in the main camera's view, stretched to the
 * screen's pixel width.
 */
using UnityEngine;

[System.Serializable]
public class topBarPos : MonoBehaviour {
	public virtual void Start () {
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.5f, .85f, 3));
		transform.localScale = new Vector3 (Screen.width, .3f, 0);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main () {
	
	}
}
