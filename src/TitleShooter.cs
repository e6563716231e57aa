using UnityEngine;

//this script makes the birds chirp when you hit them
public class TitleShooter : MonoBehaviour {

	public GameObject soundManager;

	void Start () {
		soundManager = GameObject.Find ("Sound Manager");
	}

	//you can legitimately shooting them, but they don't do anything
	void Update () {
		// Taps are ignored while RoundManager.pause is set.
		if (Input.GetMouseButtonDown(0)&&!RoundManager.pause) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// Only colliders within 100 units are hit. A tap that hits nothing plays no sound at
			// all.
			if (Physics.Raycast (ray, out hit, 100f)) {
		
				// Any collider not tagged BirdTarget counts as a miss.
				if (hit.collider.tag == "BirdTarget"){
					soundManager.GetComponent<SoundManager>().titleBirdHit();
				} else {
					soundManager.GetComponent<SoundManager>().playMiss();
				}
			}
		}
	}
}
