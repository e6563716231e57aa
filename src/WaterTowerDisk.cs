using UnityEngine;

public class WaterTowerDisk : MonoBehaviour {

	public float timer;
	public float moveNum;

	/// <summary>
	/// Each disk has its own flag; the WaterTowerTarget2 whose pDisk it is reads it.
	/// </summary>
	public bool canBeHit;

	public GameObject soundManager;

	public GameObject scorePop;

	// Use this for initialization
	void Start () {
		// The high cap lets the 200000 torque spin the disk freely.
		gameObject.GetComponent<Rigidbody> ().maxAngularVelocity = 1000000;
		timer = 0;
		moveNum = Random.Range (1, 8);
		canBeHit = false;

		soundManager = GameObject.Find ("Sound Manager");

	}
	
	// Update is called once per frame
	void Update () {
		if (RoundManager.gameOn) {
			timer += Time.deltaTime;
			// Rises for 2 seconds after a random 1 to 7 second delay and lowers from 9 to 11
			// seconds. It can be hit from the rise until 11 seconds.
			if (timer >= moveNum && timer <= moveNum + 2f) {
				gameObject.transform.Translate (0, 63 * Time.deltaTime, 0);
				canBeHit = true;
			} else if (timer >= moveNum + 9f && timer <= moveNum + 11f) {
				gameObject.transform.Translate (0, -63 * Time.deltaTime, 0);
			} else if (timer >= moveNum + 11f) {
				canBeHit = false;
			}
		}
	}

	public void getHit() {
		if (canBeHit) {
			Score.addPoints (10);
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
			Instantiate (scorePop, pos, Quaternion.identity);
			soundManager.GetComponent<SoundManager> ().playDiskHit ();
			DataStats.hitRecord[6]++;
			gameObject.GetComponent<Rigidbody>().AddTorque(0, 200000, 0);
		}
	}
}
