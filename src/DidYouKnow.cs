/*
 * Shows one of five gameplay tips in the Text on this object, picked once at start and written
 * again every frame.
 */
using UnityEngine;
using UnityEngine.UI;

//random tips are all in the UI and chosen here
public class DidYouKnow : MonoBehaviour {

	private Text text;
	public int pick;

	void Start () {
		text = GetComponent<Text> ();
		// The integer form of Random.Range leaves out its upper bound, so pick is 1 to 5, one
		// value per tip.
		pick = Random.Range (1, 6);
	}
	
	void Update () {
		if (pick == 1) {
			text.text = "hitting red and black targets causes you to lose points";
		}else if (pick == 2) {
			text.text = "after shooting a cactus or barrel 10 times it will fall down";
		}else if (pick == 3) {
			text.text = "you can keep hitting the black and white targets as long as they are revealed";
		}else if (pick == 4) {
			text.text = "the pink targets are worth far more than any other, so go for them first";
		}else if (pick == 5) {
			text.text = "tumbleweeds can be hit as many times as you can hit them";
		}
	}
}
