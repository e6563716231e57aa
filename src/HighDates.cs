using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the stored dates for slots HSD0 to HSD4, one per line, with a newline after the last. A
/// Text component is needed on the same GameObject.
/// </summary>
public class HighDates : MonoBehaviour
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
        //Displays Highscore Dates
        text.text = PlayerPrefs.GetString("HSD0").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSD1").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSD2").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSD3").ToUpper() + "\n"
            + PlayerPrefs.GetString("HSD4").ToUpper() + "\n";
    }
}
/// <summary>
/// Uses the same layout for slots HSD5 to HSD9, so the two labels together list ten entries.
/// </summary>
public class HighDates2 : MonoBehaviour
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
        //Displays Highscore Dates
        text.text = PlayerPrefs.GetString("HSD5").ToUpper() + "\n" + PlayerPrefs.GetString("HSD6").ToUpper() + "\n" + PlayerPrefs.GetString("HSD7").ToUpper() + "\n" + PlayerPrefs.GetString("HSD8").ToUpper() + "\n" + PlayerPrefs.GetString("HSD9").ToUpper() + "\n";
    }
}
