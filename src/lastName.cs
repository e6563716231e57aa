/*
 * Fills the input field with the saved last name at start.
 */
using UnityEngine;
using UnityEngine.UI;

//used with high scores
public class lastName : MonoBehaviour {

	private Text text;
	public InputField field;

	void Start () {
		field.text = PlayerPrefs.GetString ("Last Name");
	}
}
