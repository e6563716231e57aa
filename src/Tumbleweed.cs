/*
 * Rolls a tumbleweed toward negative x once the round has run for 20 to 39 whole seconds, and
 * removes it on game over. getHit has no guard, so every hit adds 10 points and counts in
 * hitRecord slot 9.
 */
using UnityEngine;

public class Tumbleweed : MonoBehaviour {

	public float timer;

	public GameObject scorePop;

	public GameObject soundManager;

	// Use this for initialization
	void Start () {
		timer = Random.Range (20, 40);
		soundManager = GameObject.Find ("Sound Manager");
	}
	
	// Update is called once per frame
	void Update () {


		if (RoundManager.gameOn) {
			timer -= Time.deltaTime;
			if (timer <= 0) {
				gameObject.GetComponent<Rigidbody>().AddForce(-1500 * Time.deltaTime, 0, 0);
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
