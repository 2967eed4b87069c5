using UnityEngine;

/// <summary>
/// Game controller: sets the level rules from the stored level, runs the clock shown by the timer text and
/// spawns a random shape at the spawn point every spawnTime seconds.
/// </summary>
public class ShapeTimer : MonoBehaviour {
	public static bool loseGame;
	public static int level;
	public static bool[] activeLevels = new bool[9];
	public static int scaleLevel;
	public static GameObject[] shapes = new GameObject[0];
	public GameObject[] shapePrefabs;
	public Transform spawnPoint;
	public float spawnTime = 1;
	private float playTime;
	private float spawnTimer;
	// Use this for initialization
	void Start () {
		// Statics outlive a scene load, so a new round clears the last one's end and frozen time.
		loseGame = false;
		win.winGame = false;
		Time.timeScale = 1;
		// Levels come in groups of six; rule set i is on from group i + 1 onwards.
		level = 1 + PlayerPrefs.GetInt ("level")/6;
		for(int i = 0; i < activeLevels.Length; i++){
			activeLevels[i] = level > i;
		}
		// Counts down through a group's levels: stored level 1 gives 5, 2 gives 4.
		scaleLevel = 6 - PlayerPrefs.GetInt ("level")%6;
		shapes = new GameObject[0];
	}
	
	// Update is called once per frame
	void Update () {
		// Destroyed shapes drop out, so the rules never reach them.
		shapes = System.Array.FindAll (shapes, shape => shape);
		playTime += Time.deltaTime;
		GameObject.Find ("Timer GUI Text").guiText.text = Mathf.FloorToInt (playTime/60) + ":" + (Mathf.FloorToInt (playTime)%60).ToString ("00");
		spawnTimer += Time.deltaTime;
		if(spawnTimer >= spawnTime){
			spawnTimer = 0;
			System.Array.Resize (ref shapes, shapes.Length+1);
			shapes[shapes.Length-1] = (GameObject)Instantiate (shapePrefabs[Random.Range (0,shapePrefabs.Length)], spawnPoint.position, Quaternion.identity);
		}
	}
}
