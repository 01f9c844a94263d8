using UnityEngine;

public class Bullet : MonoBehaviour {

	public Vector2 bulletImpulse;
	public float lifeTime;
	
	public ParticleSystem hitEmitter;
	public AudioClip appleSound;

	// Use this for initialization
	void Start () {
		Destroy(gameObject,lifeTime);
	}

	/// <summary>
	/// Direction mirrors only the horizontal impulse, e.g. -1 with (200, 50) pushes (-200, 50).
	/// </summary>
	public void Shoot (float direction){
		Vector2 impulse = new Vector2(direction*bulletImpulse.x,bulletImpulse.y);
		rigidbody2D.AddForce(impulse);
	}



	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "KillableEnemy"){
			// Points from the bullet toward the enemy, lifted five units upward, so the hit knocks
			// the enemy back and up.
			Vector3 enemyDirectionShoot = coll.gameObject.transform.position - transform.position + Vector3.up*5f;
			coll.gameObject.rigidbody2D.AddForce(enemyDirectionShoot*10);
			coll.gameObject.SendMessage("ApplyDamage", 1);
			if(appleSound){
				SoundManager.PlaySFX(appleSound);
			}
			Instantiate(hitEmitter,transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Trigger hits deal damage without knockback, sound or particles.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "KillableEnemy"){

			other.gameObject.SendMessage("ApplyDamage", 1);

			Destroy(gameObject);
		}
	}


}
