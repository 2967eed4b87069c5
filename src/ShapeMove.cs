using UnityEngine;

/// <summary>
/// Lets the player drag a block: while dragged it follows the mouse in x and y and keeps its depth.
/// </summary>
public class ShapeMove : MonoBehaviour {
	void OnMouseDrag(){
		Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(mouse.x, mouse.y, transform.position.z);
	}
}
