/*
 * Plays one of eight level tracks chosen at random, and keeps its mute state matched to the sound
 * toggle every frame.
 */
using UnityEngine;

public class menuAudio : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The integer overload of Random.Range excludes its maximum, giving 0 to 7. Case n loads
		// "level" plus n+1, so 3 loads "level4".
		int musicNum = Random.Range (0,8);
		switch(musicNum){
		case(0):
			audio.clip = Resources.Load <AudioClip>("level1");
			break;
		case(1):
			audio.clip = Resources.Load <AudioClip>("level2");
			break;
		case(2):
			audio.clip = Resources.Load <AudioClip>("level3");
			break;
		case(3):
			audio.clip = Resources.Load <AudioClip>("level4");
			break;
		case(4):
			audio.clip = Resources.Load <AudioClip>("level5");
			break;
		case(5):
			audio.clip = Resources.Load <AudioClip>("level6");
			break;
		case(6):
			audio.clip = Resources.Load <AudioClip>("level7");
			break;
		case(7):
			audio.clip = Resources.Load <AudioClip>("level8");
			break;
		}
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		if(sound.muted){
			audio.mute = true;

		}
		else{
			audio.mute = false;
		}
	}
}
