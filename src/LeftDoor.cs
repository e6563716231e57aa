using UnityEngine;

//the saloon's left door swings open and shut during the round; the saloon can be hit while it is open
public class LeftDoor : MonoBehaviour {

	public float timer;
	public float moveNum;

	public static bool canHit;

	void Start () {
		timer = 0;
		moveNum = Random.Range (1, 8);
		canHit = false;
	}

	void Update () {
		if (RoundManager.gameOn) {
			timer += Time.deltaTime;
			// After a random 1 to 7 second wait it swings open for a second, stays open 3 seconds,
			// swings shut for a second and then waits again.
			if (timer >= moveNum && timer <= moveNum + 1f) {
				gameObject.transform.Rotate (0, -90 * Time.deltaTime, 0);
			} else if (timer > moveNum + 1f && timer < moveNum + 4f) {
				canHit = true;
			} else if (timer >= moveNum + 4f && timer <= moveNum + 5f) {
				canHit = false;
				gameObject.transform.Rotate (0, 90 * Time.deltaTime, 0);
			} else if (timer > moveNum + 5f) {
				timer = 0;
				moveNum = Random.Range (1, 8);
			}
		}
	}
}
