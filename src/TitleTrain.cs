/*
 * Waits a random 1 to 9 seconds, then slides the train right at 5 units per second.
 */
using UnityEngine;

//move the title train across the screen
public class TitleTrain : MonoBehaviour {

	public float timer;

	void Start () {
		timer = Random.Range (1, 10);
	}

	void Update () {
		timer -= Time.deltaTime;

		if (timer <= 0) {
			this.gameObject.transform.Translate(5*Time.deltaTime, 0, 0);
		}

		// Past x 30 it jumps back 50 units and waits again.
		if (this.gameObject.transform.position.x > 30) {
			this.gameObject.transform.Translate(-50, 0, 0);
			timer = Random.Range(1, 10);
		}
	}
}
