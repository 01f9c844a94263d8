/*
 * Tests the game's scripts frame by frame against the stub engine. The constructor calls
 * Engine.Reset, which clears objects, timers, the loaded level and the quit flag; Time.time,
 * SoundManager.playing and Screen.showCursor carry over from test to test. Each test builds its
 * scene with Program's helpers, advances with Run, Click or Frame, and checks what the stubs
 * record, such as Application.level, GUI.drawn and Rigidbody2D.force.
 */
using UnityEngine;
using Xunit;

public class GameTests {

	public GameTests () {
		Engine.Reset();
	}

	// The enemy's own script.
	class Damage : MonoBehaviour {
		public int damage;
		/// <summary>
		/// Engine.Call finds this by name, so it may stay private; the bullet tests expect the
		/// total to reach 1 after one hit.
		/// </summary>
		void ApplyDamage (int amount) { damage += amount; }
	}

	[Fact]
	public void KeyboardSelection () {
		Program.Menu();
		// Each Run clears the held keys when it returns, so one press ends before the next begins.
		Engine.Run(1, KeyCode.DownArrow);
		Engine.Run(0.1f, KeyCode.UpArrow);
		Engine.Run(0.3f, KeyCode.Return);
		Assert.True(Application.quit);
		Engine.Run(0.3f, KeyCode.UpArrow);
		Engine.Run(0.3f, KeyCode.Return);
		Assert.Equal("Stage01", Application.level);
	}

	[Fact]
	public void MouseSelection () {
		Program.Menu();
		// A click lasts a single frame; after both clicks the game has quit and no level was
		// loaded.
		Engine.Click(10, 10);
		Engine.Click(700, 190);
		Assert.True(Application.quit);
		Assert.Null(Application.level);
	}

	[Fact]
	public void StageStart () {
		Program.Stage();
		Assert.Equal("0", Application.level);
		new GameObject("GameManager").AddComponent<WelsabexSceneMapping>();
		// This frame runs the GameManager's Awake, which marks it kept before the level load
		// below.
		Engine.Frame();
		// LoadLevel removes every object not marked kept, so the Program.Stage call below builds a
		// fresh StartPoint.
		Application.LoadLevel("Stage01");
		Screen.showCursor = true;
		var stage = Program.Stage();
		Assert.Equal("Stage01", Application.level);
		Assert.Same(GameObject.Find("StartPoint"), stage.startPoint);
		Assert.False(Screen.showCursor);
	}

	[Fact]
	public void HealthBar () {
		var stage = Program.Stage();
		stage.SetHealthBarValue(3);
		Assert.Equal(3, stage.healthBar.GetComponent<EnergyBar>().valueCurrent);
	}

	[Fact]
	public void GameOver () {
		new GameObject("GameManager").AddComponent<WelsabexSceneMapping>();
		var stage = Program.Stage();
		// A sound already playing on the stage, with a null clip; after GameOver no null clip is
		// left and gameOverSound plays on the stage.
		SoundManager.PlaySFX(stage.gameObject, null);
		stage.GameOver();
		Assert.DoesNotContain(SoundManager.playing, p => p.Value == null);
		Assert.Contains(SoundManager.playing, p => p.Key == stage.gameObject && p.Value == stage.gameOverSound);
		// At 9.5 s the image is centred on the 800 by 600 screen: (800 - 256) / 2 = 272 and (600 -
		// 128) / 2 = 236; the level is still unloaded until one second later.
		Engine.Run(9.5f);
		Assert.Equal(new Rect(272, 236, 256, 128), GUI.drawn);
		Assert.Null(Application.level);
		Engine.Run(1);
		Assert.Equal("0", Application.level);
	}

	[Fact]
	public void Win () {
		Program.Stage().WinGame();
		Assert.Equal("Ending", Application.level);
	}

	[Fact]
	public void BulletHitByCollision () {
		var bullet = Program.Shot();
		var enemy = Program.Enemy().AddComponent<Damage>();
		bullet.transform.position = new Vector3(1, 0, 0);
		bullet.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = enemy.gameObject });
		// Destroy only schedules a timer, and the object is removed in a frame's timer pass, so
		// this frame is needed before checking for the bullet.
		Engine.Frame();
		Assert.Equal(new Vector2(-10, 50), enemy.rigidbody2D.force);
		Assert.Equal(1, enemy.damage);
		Assert.Contains(SoundManager.playing, p => p.Value == bullet.appleSound);
		// The hit emitter's clone is placed at the bullet's position, x 1.
		Assert.Equal(1, GameObject.Find("HitEmitter(Clone)").transform.position.x);
		Assert.Null(GameObject.Find("Bullet"));
	}

	[Fact]
	public void BulletHitByTrigger () {
		var bullet = Program.Shot();
		bullet.gameObject.SendMessage("OnTriggerEnter2D", bullet.gameObject.AddComponent<Collider2D>());
		Engine.Frame();
		Assert.NotNull(GameObject.Find("Bullet"));
		var enemy = Program.Enemy().AddComponent<Damage>();
		bullet.gameObject.SendMessage("OnTriggerEnter2D", enemy.gameObject.AddComponent<Collider2D>());
		Engine.Frame();
		Assert.Equal(1, enemy.damage);
		Assert.Null(GameObject.Find("Bullet"));
	}

	[Fact]
	public void BulletShootAndLifeTime () {
		var bullet = Program.Shot();
		bullet.Shoot(-1);
		Assert.Equal(new Vector2(-200, 50), bullet.rigidbody2D.force);
		// After 1.9 s the bullet remains; 0.3 s more passes its lifeTime of 2.
		Engine.Run(1.9f);
		Assert.NotNull(GameObject.Find("Bullet"));
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("Bullet"));
	}

	[Fact]
	public void RestartTrigger () {
		// A bare Collider2D with no GameObject is enough to load Stage01.
		new GameObject("Restart").AddComponent<StartSceneDetection>().gameObject.SendMessage("OnTriggerEnter2D", new Collider2D());
		Assert.Equal("Stage01", Application.level);
	}
}
