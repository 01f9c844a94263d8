// The example start, playing the host.
using UnityEngine;

public class Program {

	/// <summary>
	/// Plays one session with no assertions: menu keys, a stage, a bullet hitting an enemy, a
	/// restart trigger, a game over left 11 seconds to run, then a menu click and a win.
	/// </summary>
	static void Main () {
		new GameObject("GameManager").AddComponent<WelsabexSceneMapping>();
		Menu();
		// Run holds the keys only for its span; at 0.05 s a frame, 0.5 s is about ten frames.
		Engine.Run(0.5f, KeyCode.DownArrow);
		Engine.Run(0.5f, KeyCode.UpArrow);
		Engine.Run(0.1f, KeyCode.Return);
		Stage().SetHealthBarValue(2);
		GameObject enemy = Enemy();
		Bullet bullet = Shot();
		bullet.Shoot(1);
		// Calls the handler by name on each of the bullet's components, since there is no physics
		// to raise the collision.
		bullet.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = enemy });
		new GameObject("Restart").AddComponent<StartSceneDetection>().gameObject.SendMessage("OnTriggerEnter2D", enemy.AddComponent<Collider2D>());
		Stage().GameOver();
		Engine.Run(11);
		Menu();
		Engine.Click(700, 70);
		Stage().WinGame();
	}

	public static void Menu () {
		GameMenu menu = new GameObject("GameMenu").AddComponent<GameMenu>();
		menu.normalSkin = new GUISkin();
		menu.selectedSkin = new GUISkin();
	}

	public static StageManager Stage () {
		new GameObject("StartPoint");
		StageManager stage = new GameObject("StageManager").AddComponent<StageManager>();
		stage.healthBar = new GameObject("HealthBar");
		stage.healthBar.AddComponent<EnergyBar>();
		stage.gameOverSound = new AudioClip();
		// The fields are set before this frame because it is the first in which Awake and Start of
		// the new component run.
		Engine.Frame();
		return stage;
	}

	public static GameObject Enemy () {
		GameObject enemy = new GameObject("Enemy");
		enemy.tag = "KillableEnemy";
		enemy.AddComponent<Rigidbody2D>();
		return enemy;
	}

	public static Bullet Shot () {
		Bullet bullet = new GameObject("Bullet").AddComponent<Bullet>();
		bullet.gameObject.AddComponent<Rigidbody2D>();
		bullet.bulletImpulse = new Vector2(200, 50);
		bullet.lifeTime = 2;
		bullet.hitEmitter = new GameObject("HitEmitter").AddComponent<ParticleSystem>();
		bullet.appleSound = new AudioClip();
		return bullet;
	}
}
