/*
 * Shows a tutorial sprite for the current world while the static tutorial flag is set. The world
 * is computed from the saved level on every frame, and the sprite is loaded again each time.
 */
using UnityEngine;

public class tutorials : MonoBehaviour {
	public static bool tutorial = true;
	private int level;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Integer division groups the saved levels by six. Saved 0 to 5 gives world 1, and saved
		// 13 gives 13/6 = 2, so world 3. A missing key reads as 0, which means world 1.
		level = (1+Mathf.FloorToInt (PlayerPrefs.GetInt ("level")/6));
		if(tutorial){
			// In world 1 the sprite follows ShapeTimer.scaleLevel: 5 shows beginTut, 4 shows
			// loseTut, and 3 or below shows starTut. Any other value, or a world above 8, leaves
			// the current sprite unchanged.
			if(level == 1){
				if(ShapeTimer.scaleLevel == 5){
						gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("beginTut");
				}
				if(ShapeTimer.scaleLevel == 4){
					gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("loseTut");
				}
				if(ShapeTimer.scaleLevel <= 3){
					gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("starTut");
				}
			}
			if(level == 2){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("bombTut");
			}
			if(level == 3){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("heavyTut");
			}
			if(level == 4){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("colourTut");
			}
			if(level == 5){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("fireTut");
			}
			if(level == 6){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("holeTut");
			}
			if(level == 7){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("shapeTut");
			}
			if(level == 8){
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("heavenTut");
			}
		}
		Debug.Log (level);
	}
}
