using UnityEngine;

/// <summary>
/// Each hit is worth 10; the tenth hit knocks it over and it takes no more hits.
/// </summary>
public class Cactus : MonoBehaviour {

	public int hits;

	public GameObject scorePop;

	public GameObject soundManager;

	void Start () {
		hits = 0;
		soundManager = GameObject.Find ("Sound Manager");
	}

	public void getHit() {
		if (hits < 10) {
			hits++;
			Score.addPoints (10);
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
			Instantiate (scorePop, pos, Quaternion.identity);
			playHit ();
			// Slot 7 is shared by cacti and barrels.
			DataStats.hitRecord[7]++;
			if (hits == 10) {
				gameObject.transform.Rotate (0, 0, 90);
			}
		}
	}

	public virtual void playHit() {
		soundManager.GetComponent<SoundManager>().playCactusHit();
	}
}
