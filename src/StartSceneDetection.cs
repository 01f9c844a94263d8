/*
 * When any collider enters this object's trigger, the scene "Stage01" is loaded.
 */
using UnityEngine;

public class StartSceneDetection : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D other) {
		Application.LoadLevel("Stage01");
	}

}
