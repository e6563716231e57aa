/*
 * Each frame, writes a 60-second countdown to the attached UI Text, picking the text from
 * RoundManager's static gameOn, gameOver and timer values.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeDisplay : MonoBehaviour {

    private Text text;

    void Start()
    {
        text = GetComponent<UnityEngine.UI.Text>();
    }

    void Update()
    {

        if (RoundManager.gameOn == false && RoundManager.gameOver == false)
            text.text = "60.00";

        if (RoundManager.gameOn == true && RoundManager.gameOver == false)
            text.text = (60 - RoundManager.timer).ToString("F2");

        if (RoundManager.gameOn == false && RoundManager.gameOver == true)
            text.text = "00.00";
    }
}
