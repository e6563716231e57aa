/*
 * Shows stored high scores on two UI labels, one score per line: one component lists slots HS0 to
 * HS4 and the other HS5 to HS9. Each label is rebuilt from PlayerPrefs every frame, so a newly
 * saved score appears with no refresh call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

/// <summary>
/// Scores are read as floats and formatted with "#,#" in the invariant culture, so 12345.6 shows as
/// "12,346". An unset key reads as 0, which this format renders as an empty line.
/// </summary>
public class HighScore : MonoBehaviour
{
    private Text text;

    // Use this for initialization
    void Start()
    {
        // Update writes through this reference, so a Text component must be on the same
        // GameObject.
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        //Displays Highscores
        text.text = PlayerPrefs.GetFloat("HS0").ToString("#,#", CultureInfo.InvariantCulture) + "\n" 
            + PlayerPrefs.GetFloat("HS1").ToString("#,#", CultureInfo.InvariantCulture) + "\n" 
            + PlayerPrefs.GetFloat("HS2").ToString("#,#", CultureInfo.InvariantCulture) + "\n" 
            + PlayerPrefs.GetFloat("HS3").ToString("#,#", CultureInfo.InvariantCulture) + "\n" 
            + PlayerPrefs.GetFloat("HS4").ToString("#,#", CultureInfo.InvariantCulture) + "\n";
    }
}
/// <summary>
/// Same as HighScore, but for the second five slots.
/// </summary>
public class HighScore2 : MonoBehaviour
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
        //Displays Highscores
        text.text = PlayerPrefs.GetFloat("HS5").ToString("#,#", CultureInfo.InvariantCulture) + "\n" + PlayerPrefs.GetFloat("HS6").ToString("#,#", CultureInfo.InvariantCulture) + "\n" + PlayerPrefs.GetFloat("HS7").ToString("#,#", CultureInfo.InvariantCulture) + "\n" + PlayerPrefs.GetFloat("HS8").ToString("#,#", CultureInfo.InvariantCulture) + "\n" + PlayerPrefs.GetFloat("HS9").ToString("#,#", CultureInfo.InvariantCulture) + "\n";
    }
}
