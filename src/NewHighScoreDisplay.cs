using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs a Text on the same GameObject; the score is rewritten every frame.
/// </summary>
public class NewHighScoreDisplay : MonoBehaviour
{
    private Text text;

    // Use this for initialization
    private void Start()
    {
        text = GetComponent<Text>();
    }
	
    // Update is called once per frame
    private void Update()
    {
        text.text = "" + Score.score;
    }
}
