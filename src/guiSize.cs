using UnityEngine;

[System.Serializable]
public class guiSize : MonoBehaviour {
	public virtual void Start () {
		// Font size tracks screen width, e.g. 480 px gives 48.
		guiText.fontSize = Screen.width/10;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main () {
	
	}
}
