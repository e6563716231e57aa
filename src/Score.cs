/*
 * Keeps the running score and a ten-place high score table of scores, names and dates, mirrored in
 * PlayerPrefs under keys HS0–HS9, HSN0–HSN9 and HSD0–HSD9. Start zeroes the score, allocates the
 * arrays and loads them, so the static methods depend on it having run. Points arrive through
 * addPoints; isHighScore tests the score against the last place, and setHighScore inserts it,
 * saves, then shifts names and dates from the same place so all three columns stay aligned.
 */
using UnityEngine;
using System.IO.Ports;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
	private Text text;

	public static float score;

	/// <summary>
	/// Sorted from best at index 0 to lowest at index 9; setHighScore relies on that order.
	/// </summary>
	public static float[] highScore;

	public static string[] highScoreName;

	public static string[] highScoreDates;

	// Use this for initialization
	void Start () 
	{
		text = GetComponent<Text>();

		score = 0;

		highScore = new float[10];

		highScoreName = new string[10];

		highScoreDates = new string[10];

		doHighScore ();

		doHighScoreName ();

		doHighScoreDates ();
	}

	// Update is called once per frame
	void Update () 
	{
		// Pads to five digits, so a score of 250 shows as 00250.
		text.text = score.ToString("00000");
	}

	public static void addPoints(float point)
	{
		score += point;
	}

	public static void doHighScore()
	{
		// PlayerPrefs.GetFloat gives 0 for an absent key, so a new table starts as ten zeros.
		highScore[0] = PlayerPrefs.GetFloat("HS0");

		highScore[1] = PlayerPrefs.GetFloat("HS1");

		highScore[2] = PlayerPrefs.GetFloat("HS2");

		highScore[3] = PlayerPrefs.GetFloat("HS3");

		highScore[4] = PlayerPrefs.GetFloat("HS4");

		highScore[5] = PlayerPrefs.GetFloat("HS5");

		highScore[6] = PlayerPrefs.GetFloat("HS6");

		highScore[7] = PlayerPrefs.GetFloat("HS7");

		highScore[8] = PlayerPrefs.GetFloat("HS8");

		highScore[9] = PlayerPrefs.GetFloat("HS9");
	}

	public static void doHighScoreName()
	{
		highScoreName[0] = PlayerPrefs.GetString("HSN0");

		highScoreName[1] = PlayerPrefs.GetString("HSN1");

		highScoreName[2] = PlayerPrefs.GetString("HSN2");

		highScoreName[3] = PlayerPrefs.GetString("HSN3");

		highScoreName[4] = PlayerPrefs.GetString("HSN4");

		highScoreName[5] = PlayerPrefs.GetString("HSN5");

		highScoreName[6] = PlayerPrefs.GetString("HSN6");

		highScoreName[7] = PlayerPrefs.GetString("HSN7");

		highScoreName[8] = PlayerPrefs.GetString("HSN8");

		highScoreName[9] = PlayerPrefs.GetString("HSN9");
	}

	public static void doHighScoreDates()
	{
		highScoreDates[0] = PlayerPrefs.GetString("HSD0");

		highScoreDates[1] = PlayerPrefs.GetString("HSD1");

		highScoreDates[2] = PlayerPrefs.GetString("HSD2");

		highScoreDates[3] = PlayerPrefs.GetString("HSD3");

		highScoreDates[4] = PlayerPrefs.GetString("HSD4");

		highScoreDates[5] = PlayerPrefs.GetString("HSD5");

		highScoreDates[6] = PlayerPrefs.GetString("HSD6");

		highScoreDates[7] = PlayerPrefs.GetString("HSD7");

		highScoreDates[8] = PlayerPrefs.GetString("HSD8");

		highScoreDates[9] = PlayerPrefs.GetString("HSD9");
	}

	public static void setHighScore(string newName)
	{
		float oldScore;
		// Stays 10 when the score beats no entry; the name and date loops then run zero times and
		// the saves rewrite unchanged values.
		int spot= 10;

		// Walks up from the last place, moving the new score one slot higher each time it beats
		// the entry there and pushing that entry down. With scores 300, 200, 100 then zeros, a
		// score of 250 climbs from slot 9 to slot 1, leaving 300, 250, 200, 100; slot 9's old
		// value is lost.
		for (int i = 9; i >= 0; i--) 
		{
			if (score > highScore [i]) 
			{
				if (i == 9) 
				{
					highScore [i] = score;

					spot = i;
				}
				else 
				{
					oldScore = highScore [i];

					highScore [i] = score;

					highScore [i + 1] = oldScore;

					spot = i;
				}
			}
		}

		PlayerPrefs.SetFloat("HS0", highScore[0]);

		PlayerPrefs.SetFloat("HS1", highScore[1]);

		PlayerPrefs.SetFloat("HS2", highScore[2]);

		PlayerPrefs.SetFloat("HS3", highScore[3]);

		PlayerPrefs.SetFloat("HS4", highScore[4]);

		PlayerPrefs.SetFloat("HS5", highScore[5]);

		PlayerPrefs.SetFloat("HS6", highScore[6]);

		PlayerPrefs.SetFloat("HS7", highScore[7]);

		PlayerPrefs.SetFloat("HS8", highScore[8]);

		PlayerPrefs.SetFloat("HS9", highScore[9]);

		setHighScoreName (spot, newName);

		setHighScoreDates (spot);
	}

	public static float getHighScore(int val)
	{
		return highScore [val];
	}

	public static bool isHighScore()
	{
		bool tmpTruth = false;

		// Only the last place needs checking; the test is strict, so a tie with it does not
		// qualify.
		if (score > highScore [9]) {
			tmpTruth = true;
		}

		return tmpTruth;
	}

	public static void setHighScoreName(int spot, string newName)
	{
		string oldName;

		// Runs from slot 9 up to spot, swapping newName in and pushing each name down one place,
		// which leaves it at spot and drops the old last name.
		for (int x = 9; x - spot >= 0; x--) 
		{
			if(x == 9)
			{
				highScoreName [x] = newName;
			} 
			else 
			{
				oldName = highScoreName [x];

				highScoreName [x] = newName;

				highScoreName [x + 1] = oldName;
			}
		}

		PlayerPrefs.SetString("HSN0", highScoreName[0]);

		PlayerPrefs.SetString("HSN1", highScoreName[1]);

		PlayerPrefs.SetString("HSN2", highScoreName[2]);

		PlayerPrefs.SetString("HSN3", highScoreName[3]);

		PlayerPrefs.SetString("HSN4", highScoreName[4]);

		PlayerPrefs.SetString("HSN5", highScoreName[5]);

		PlayerPrefs.SetString("HSN6", highScoreName[6]);

		PlayerPrefs.SetString("HSN7", highScoreName[7]);

		PlayerPrefs.SetString("HSN8", highScoreName[8]);

		PlayerPrefs.SetString("HSN9", highScoreName[9]);
	}

	public static void setHighScoreDates(int spot)
	{
		string oldDate;

		for (int x = 9; x - spot >= 0; x--) 
		{
			if(x == 9)
			{
				// Stores today's date as month and day text rather than the full date.
				highScoreDates [x] = (System.DateTime.Now.ToString ("MM/dd").Substring(0, 5));
			} 
			else 
			{
				oldDate = highScoreDates [x];

				highScoreDates [x] = (System.DateTime.Now.ToString ("MM/dd").Substring(0, 5));

				highScoreDates [x + 1] = oldDate;
			}
		}
			
			
		PlayerPrefs.SetString("HSD0", highScoreDates[0]);

		PlayerPrefs.SetString("HSD1", highScoreDates[1]);

		PlayerPrefs.SetString("HSD2", highScoreDates[2]);

		PlayerPrefs.SetString("HSD3", highScoreDates[3]);

		PlayerPrefs.SetString("HSD4", highScoreDates[4]);

		PlayerPrefs.SetString("HSD5", highScoreDates[5]);

		PlayerPrefs.SetString("HSD6", highScoreDates[6]);

		PlayerPrefs.SetString("HSD7", highScoreDates[7]);

		PlayerPrefs.SetString("HSD8", highScoreDates[8]);

		PlayerPrefs.SetString("HSD9", highScoreDates[9]);
	}

	public string getHighScoreName(int val)
	{
		return highScoreName [val];
	}
}
