using UnityEngine;

// Sits on the GameManager and keeps it across scene loads.
public class WelsabexSceneMapping : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}

	// The main menu is scene 0.
	public void LoadMainMenu(){
		Application.LoadLevel(0);
	}
}
