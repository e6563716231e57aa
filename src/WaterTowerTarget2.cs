using UnityEngine;

/// <summary>
/// Its hit window mirrors pDisk's WaterTowerDisk.canBeHit. A hit scores 20 and spins pDisk, not
/// itself.
/// </summary>
public class WaterTowerTarget2 : MonoBehaviour {

	public bool canBeHit;

	public GameObject soundManager;

	public GameObject scorePop;

	public GameObject pDisk;

	void Start () {
		gameObject.GetComponent<Rigidbody> ().maxAngularVelocity = 1000000;
		canBeHit = false;
		soundManager = GameObject.Find ("Sound Manager");
	}
	
	// Update is called once per frame
	void Update () {
		if (RoundManager.gameOn) {
			if (pDisk.GetComponent<WaterTowerDisk> ().canBeHit) {
				canBeHit = true;
			} else if (!pDisk.GetComponent<WaterTowerDisk> ().canBeHit) {
				canBeHit = false;
			}
		}
	}

	public void getHit() {
		if (canBeHit) {
			Score.addPoints (20);
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
			Instantiate (scorePop, pos, Quaternion.identity);
			soundManager.GetComponent<SoundManager> ().playDiskHit ();
			// Counts in the same slot 6 as the disk.
			DataStats.hitRecord[6]++;
			pDisk.GetComponent<Rigidbody>().AddTorque(0, 200000, 0);
		}
	}
}
