using UnityEngine;

/// <summary>
/// The bonus bird flies across the stage during the round; hitting it is worth 300.
/// </summary>
public class BirdTarget : MonoBehaviour {

	public float speed = 300;

	public GameObject scorePop;

	public GameObject soundManager;

	public bool hit;

	void Start () {
		hit = false;
		soundManager = GameObject.Find ("Sound Manager");
	}

	void Update () {
		if (RoundManager.gameOn) {
			gameObject.transform.Translate (speed * Time.deltaTime, speed / 4 * Time.deltaTime, 0);
		}
		// Gone once it has flown off the stage or the round is over.
		if (gameObject.transform.position.x > 2500 || RoundManager.gameOver) {
			Destroy (gameObject);
		}
	}

	public void getHit() {
		if (hit == false) {
			hit = true;
			Score.addPoints (300);
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
			Instantiate (scorePop, pos, Quaternion.identity);
			soundManager.GetComponent<SoundManager>().playBirdHit();
			DataStats.hitRecord[8]++;
			Destroy (gameObject);
		}
	}
}
