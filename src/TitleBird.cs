/*
 * Sinks the bird, later raises it again, on a repeating timer with a fresh random delay and speed
 * each cycle.
 */
using UnityEngine;

//each bird bounces in a slightly different way
public class TitleBird : MonoBehaviour {

	public float timer;
	public float moveNum;
	public float depth;

	void Start () {
		timer = 0;
		// A whole number from 1 to 9, since the integer Range leaves out 10.
		moveNum = Random.Range (1, 10);
		if (Screen.height < 600) {
			depth = Random.Range (1.2f, 1.6f);		
		} else {
			depth = Random.Range (1.8f, 2.2f);	
		}
	}

	void Update () {
		timer += Time.deltaTime;
		// With moveNum 3, the bird sinks from 3 s to 5 s, rises from 12 s to 14 s, then everything
		// resets.
		if (timer >= moveNum && timer <= moveNum + 2) {
			this.gameObject.transform.Translate (0, -depth * Time.deltaTime, 0);
		} else if (timer >= moveNum + 9 && timer <= moveNum + 11) {
			this.gameObject.transform.Translate (0, depth * Time.deltaTime, 0);
		} else if (timer >= moveNum + 11) {
			timer = 0;
			moveNum = Random.Range (1, 10);
			if (Screen.height < 600) {
				depth = Random.Range (1.2f, 1.6f);		
			} else {
				depth = Random.Range (1.8f, 2.2f);	
			}
		}
	}
}
