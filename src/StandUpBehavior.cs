/*
 * Raises a placed target after it spawns and lowers it again after a hit or when its standing time
 * runs out, then destroys it. health holds the state: 1 while standing, 0 once getHit lands, and
 * -1 or lower once the result is settled. The hit is scored in the next Update according to the
 * object's tag. rotationPos tracks the turned angle so each swing stops near 90 or 180 degrees.
 */
using UnityEngine;

public class StandUpBehavior : MonoBehaviour {
	
	public bool moveUp, moveDown;

	public GameObject target;

	public float upSpeed, downSpeed, rotationPos;

	public float timer;
	public float health;

	public float ttLive;

	public GameObject scorePop;

	public GameObject soundManager;

	void Start () {
		moveDown = true;
        moveUp = false;

		// Speeds are in degrees a second; Update scales them by each frame's deltaTime.
		upSpeed = -200;

		downSpeed = 700;

		rotationPos = 180;


		// Seconds the target stays up unhit. Resetting it to 5 on expiry keeps that branch from
		// repeating, because the countdown stops once health leaves 1.
		ttLive = 3;
		health = 1;
		timer = 0;

		soundManager = GameObject.Find ("Sound Manager");
	}

	void Update () {
		timer -= Time.deltaTime;

		if (health == 1) {
			moveDown =false;
			moveUp = true;
			ttLive -= Time.deltaTime;
		}
		if (ttLive <= 0) {
			moveUp = false;
			moveDown = true;
			timer = 1;
			health = -1;
			ttLive = 5;
		}
		// Runs once per hit. Dropping health to -1 ends scoring, and timer = 2 keeps the target
		// for 2 seconds before removal. A tag outside the list scores nothing.
		if (health == 0) {
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
			health -= 1;
			Instantiate (scorePop, pos, Quaternion.identity);
			if (gameObject.tag == "100DiskA") {
				Score.addPoints (100);
				DataStats.hitRecord[1]++;
				soundManager.GetComponent<SoundManager>().playDiskHit();
			}  else if (gameObject.tag == "200DiskA") {
				Score.addPoints (200);
				DataStats.hitRecord[2]++;
				soundManager.GetComponent<SoundManager>().playDiskHit();
			} else if (gameObject.tag == "300DiskA") {
				Score.addPoints (300);
				DataStats.hitRecord[3]++;
				soundManager.GetComponent<SoundManager>().playDiskHit();
			} else if (gameObject.tag == "500DiskA") {
				Score.addPoints (500);
				DataStats.hitRecord[4]++;
				soundManager.GetComponent<SoundManager>().playDiskHit();
			} else if (gameObject.tag == "1000DiskA") {
				Score.addPoints (1000);
				DataStats.hitRecord[5]++;
				soundManager.GetComponent<SoundManager>().playDiskHit();
			} else if (gameObject.tag == "-500DiskA") {
				Score.addPoints (-500);
				DataStats.hitRecord[0]++;
				soundManager.GetComponent<SoundManager>().playNegative();
			}
			timer = 2;
		} 
		if (health <= -1f && timer <= 0) {
			Destroy(target);
			Destroy (gameObject);
		}

		if (moveUp && rotationPos > 90) {
			target.transform.Rotate (upSpeed * Time.deltaTime, 0, 0);
			rotationPos += upSpeed * Time.deltaTime;
		}

		if(moveDown && rotationPos < 180) {
			target.transform.Rotate (downSpeed * Time.deltaTime, 0, 0);
			rotationPos += downSpeed * Time.deltaTime;
		}
	}

	/// <summary>
	/// A hit after expiry only pushes health below -1, so it scores nothing.
	/// </summary>
	public void getHit() {
        moveUp = false;
        moveDown = true;
		health -= 1;
	}

}
