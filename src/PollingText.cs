/*
 * Each frame, copies one of PollSystem's static poll strings into the sibling Text component, so
 * the label tracks poll changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class PollingText : MonoBehaviour
{
    private Text text;

    /// <summary>
    /// Selects the string: 0 is the question, 1 to 4 a response; any other value leaves the text
    /// unchanged.
    /// </summary>
    public int value;

    // Use this for initialization
    private void Start()
    {
        // Update relies on this cached Text.
        text = GetComponent<Text>();
    }
	
    // Update is called once per frame
    private void Update()
    {
        switch (value)
        {
            case 0:
                text.text = PollSystem.question;
                break;
            case 1:
                text.text = PollSystem.response1;
                break;
            case 2:
                text.text = PollSystem.response2;
                break;
            case 3:
                text.text = PollSystem.response3;
                break;
            case 4:
                text.text = PollSystem.response4;
                break;
        }
    }
}
