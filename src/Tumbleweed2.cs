/*
 * Pushes a tumbleweed toward positive x, harder than Tumbleweed, once the round has run for 5 to
 * 24 whole seconds, and removes it on game over. Each hit scores 10 and shares hitRecord slot 9
 * with Tumbleweed.
 */
using UnityEngine;

public class Tumbleweed2 : MonoBehaviour {

	public float timer;

	public GameObject scorePop;

	public GameObject soundManager;

	// Use this for initialization
	void Start () {
		timer = Random.Range (5, 25);
		soundManager = GameObject.Find ("Sound Manager");
	}
	
	// Update is called once per frame
	void Update () {
		if (RoundManager.gameOn) {
			timer -= Time.deltaTime;
			if (timer <= 0) {
				gameObject.GetComponent<Rigidbody>().AddForce(2300 * Time.deltaTime, 0, 0);
			}
		}
		if (RoundManager.gameOver) {
			Destroy (gameObject);
		}
	}

	public void getHit() {
		Score.addPoints (10);
		Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
		Instantiate (scorePop, pos, Quaternion.identity);
		DataStats.hitRecord[9]++;
		soundManager.GetComponent<SoundManager>().playTumbleHit();
	}
}
