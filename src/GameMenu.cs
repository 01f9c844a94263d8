/*
 * Runs a three-entry main menu whose selection is kept in three booleans, starting on Jugar.
 * Update moves the selection along the chain Jugar, Salir, Créditos using WelsabexDefaultInput's
 * up and down commands, and a select command loads "Stage01", quits, or loads "Credit". OnGUI
 * draws each button with selectedSkin when its flag is set, and a mouse click does the same action
 * directly.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {
	public Texture2D botonJugar;
	public Texture2D botonSalir;
	public Texture2D botonCreditos;

	private bool botonJugarSelected = false;
	private bool botonSalirSelected = false;
	private bool botonCreditosSelected = false;


	public GUISkin normalSkin;
	public GUISkin selectedSkin;

	private float nextTimeClick;

	float width = 90;
	float height = 30;
	/// <summary>
	/// Seconds that menu input is ignored after each move between entries.
	/// </summary>
	float timeBetweenClicks = 0.2f;

	// Use this for initialization
	void Start () {
		botonJugarSelected = true;
	}
	
	// Update is called once per frame
	void Update () {
		// A move at t = 1.0 blocks all input until 1.2. Without this, holding a direction would
		// step across every entry in successive frames. Select is blocked as well.
		if(Time.time < nextTimeClick) return;

		if(botonJugarSelected){
			if(WelsabexDefaultInput.selectCommand){
				Application.LoadLevel("Stage01");
			} else if(WelsabexDefaultInput.downCommand){
				botonJugarSelected = false;
				botonSalirSelected = true;
				nextTimeClick = Time.time + timeBetweenClicks;
			}
		} else if(botonSalirSelected){
			if(WelsabexDefaultInput.selectCommand){
					Application.Quit();
			} else if(WelsabexDefaultInput.upCommand){
				botonSalirSelected = false;
				botonJugarSelected = true;
				nextTimeClick = Time.time + timeBetweenClicks;
			} else if(WelsabexDefaultInput.downCommand){
				botonSalirSelected = false;
				botonCreditosSelected = true;
				nextTimeClick = Time.time + timeBetweenClicks;
			}
		}else if(botonCreditosSelected){
			if(WelsabexDefaultInput.selectCommand){
				Application.LoadLevel("Credit");
			} else if(WelsabexDefaultInput.upCommand){
				botonCreditosSelected = false;
				botonSalirSelected = true;
				nextTimeClick = Time.time + timeBetweenClicks;
			}
		}

		Debug.Log("Jugar: " + botonJugarSelected + ", Salir: " + botonSalirSelected + ", Créditos: " + botonCreditosSelected);
		
	}
	
	void OnGUI(){
		// Buttons sit at 85% of screen width, at 10%, 30% and 80% of screen height, with a fixed
		// 90 by 30 size. On a 1920 by 1080 screen, Jugar starts at (1632, 108).
		if (GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.1f,width,height),
		               botonJugar, botonJugarSelected ? selectedSkin.button : normalSkin.button)){
			Application.LoadLevel("Stage01");
		}
		if (GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.3f,width,height),
		               botonSalir, botonSalirSelected ? selectedSkin.button : normalSkin.button)){
			Application.Quit();
		}
		
		if (GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.8f,width,height),
		               botonCreditos, botonCreditosSelected ? selectedSkin.button : normalSkin.button)){
			Application.LoadLevel("Credit");
		}
	}
}
