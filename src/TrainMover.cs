using UnityEngine;

public class TrainMover : MonoBehaviour {

	public float timer;

	// Use this for initialization
	void Start () {
		// The train starts moving after a random 5 to 24 seconds.
		timer = Random.Range (5, 25);
	}
	
	// Update is called once per frame
	void Update () {
		if (RoundManager.gameOn) {
			timer -= Time.deltaTime;

			if (timer <= 0) {
				gameObject.transform.Translate (500 * Time.deltaTime, 0, 0);
			}
		}
		if (RoundManager.gameOver) {
			Destroy (gameObject);
		}
	}
}
