using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the names from slots HSN0 to HSN4 in upper case, one per line. A key that was never saved
/// reads as an empty string and leaves a blank line.
/// </summary>
public class HighNames : MonoBehaviour
{
    private Text text;

    // Use this for initialization
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        //Displays Highscore Entered Names
        text.text = PlayerPrefs.GetString("HSN0").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSN1").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSN2").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSN3").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSN4").ToUpper() + "\n";
    }
}
/// <summary>
/// Continues the list with slots HSN5 to HSN9 in the same format.
/// </summary>
public class HighNames2 : MonoBehaviour
{
    private Text text;

    // Use this for initialization
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        //Displays Highscore Entered Names
        text.text = PlayerPrefs.GetString("HSN5").ToUpper() + "\n" + PlayerPrefs.GetString("HSN6").ToUpper() + "\n" + PlayerPrefs.GetString("HSN7").ToUpper() + "\n" + PlayerPrefs.GetString("HSN8").ToUpper() + "\n" + PlayerPrefs.GetString("HSN9").ToUpper() + "\n";
    }
}
