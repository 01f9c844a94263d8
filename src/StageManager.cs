/*
 * Controls a stage's running, game-over and win states. Awake sends play back to scene 0 if no
 * object named GameManager exists. GameOver plays a sound and draws a centred GameOver sprite
 * through OnGUI, then after ten seconds asks that object's WelsabexSceneMapping to load the main
 * menu. WinGame loads "Ending" straight away.
 */
using UnityEngine;
using System.Collections;

public class StageManager : MonoBehaviour {

	/// <summary>
	/// Changed only by Start, GameOver and WinGame. OnGUI reads it to decide whether to draw the
	/// game-over image.
	/// </summary>
	private GameState currentState;
	public GameObject startPoint;
	public GameObject endPoint;
	public GameObject healthBar;
	private GameObject gameManager;

	//sounds
	public AudioClip gameOverSound;
	public AudioClip gameWinSound;

	// Use this for initialization
	void Awake () {
		if(startPoint==null)
			startPoint = GameObject.Find("StartPoint");
		
		//if game manager is not loaded, load the main menu
		gameManager = GameObject.Find("GameManager");
		// The check runs in Awake, so a stage opened without GameManager leaves before Start.
		// GoToMainMenu later depends on gameManager being found here.
		if(gameManager == null)
			Application.LoadLevel(0);
	}

	// Use this for initialization
	void Start () {
		currentState = GameState.RUNNING;
		WelsabexMousePointer.DisableMousePointer();
	}
	
	// Update is called once per frame
	void Update () {
		switch(currentState){
		case GameState.RUNNING:
			break;
		case GameState.GAMOVER:
			break;
		}
	}

	public void SetHealthBarValue(int val){
		healthBar.GetComponent<EnergyBar>().SetValueCurrent(val);
	}

	public void GameOver(){
		currentState = GameState.GAMOVER;
		if(gameOverSound != null){
			SoundManager.StopSFXObject(gameObject);
			SoundManager.PlaySFX(gameObject, gameOverSound);
		}

		// The string must match the coroutine's method name. The 10 is passed as waitTime.
		StartCoroutine("GoToMainMenu", 10f);
	}

	public void WinGame(){
		currentState = GameState.WIN;
		Application.LoadLevel("Ending");
	}

	IEnumerator GoToMainMenu(float waitTime){
		yield return new WaitForSeconds(waitTime);

		gameManager.GetComponent<WelsabexSceneMapping>().LoadMainMenu();
	}

	void OnGUI(){
		switch(currentState){
		case GameState.GAMOVER:
			Texture gameOverTexture = Resources.Load("Sprites/GameOver") as Texture;
			// Subtracting half the texture size centres it. A 400-wide texture on a 1920-wide
			// screen starts at x = 760.
			GUI.DrawTexture(new Rect(Screen.width*0.5f-gameOverTexture.width*0.5f,
			                         Screen.height*0.5f-gameOverTexture.height*0.5f,
			                         gameOverTexture.width,
			                         gameOverTexture.height),gameOverTexture);
			break;
		}
	}
}
