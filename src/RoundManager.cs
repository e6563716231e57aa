using UnityEngine;
using System.IO.Ports;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

/// <summary>
/// Drives the countdown, the sixty-second round, pause and the end-of-round analytics; its statics
/// are read by the shooter and targets.
/// </summary>
public class RoundManager : MonoBehaviour
{
    //tracks the time since this script activity started
    public static double timer;

    private Text text;

    //tracks if the game has started
    public static bool gameOn;

    //tracks if the game has ended
    public static bool gameOver;

	public static bool pause;

	public GameObject pauseMenu;

	//opened at Time Up when the score places in the high score table
	public GameObject highScorePanel;

	public InputField nameField;

	public GameObject soundManager;

	public static float bonusSpawnTime;

	public static bool bonusOpen;

	public static bool bonusEarned;

	public GameObject bonusTarget;

	public bool roundEnd;

	public string stageName;

	// Use this for initialization
	void Start()
    {
		text = GetComponent<Text>();
		timer=0;
		gameOn = false;
        gameOver = false;
		pause = false;
		pauseMenu.SetActive(false);
		highScorePanel.SetActive(false);
		Time.timeScale = 1;
		soundManager = GameObject.Find ("Sound Manager");
		// Integer Range excludes the max, so this is a whole second from 1 to 57, which lets the
		// rounded-timer comparison below match it.
		bonusSpawnTime = UnityEngine.Random.Range (1, 58);
		bonusOpen = false;
		bonusEarned = false;
		roundEnd = false;
	}

    // Update is called once per frame
    void Update()
    {
        //update the timer with the time that has passed since last update.
        timer += Time.deltaTime;

		// Rounding makes this true for about a full second of frames, so it only opens once, and
		// only during the round.
		if (gameOn && !bonusOpen && Mathf.Round((float)timer) == bonusSpawnTime)
		{
			bonusOpen = true;
			bonusSpawn();
		}

		if (Input.GetKeyDown (KeyCode.Escape) && gameOn) 
		{
			pauseGame();
		}

		//logic that runs with stage state
		if (gameOn == false && gameOver == false) 
		{
			// The countdown runs off the same timer, which is reset to zero at the fourth second
			// so round time starts from GO.
			if (Mathf.Round((float)timer) == 0)
			{
				text.text = "Ready?";
			}
			if (Mathf.Round((float)timer) == 1)
			{
				text.text = "3";
			}
			else if (Mathf.Round((float)timer) == 2)
			{
				text.text = "2";
			}
			else if (Mathf.Round((float)timer) == 3)
			{
				text.text = "1";
			}
			else if (Mathf.Round((float)timer) == 4)
			{
				gameOn = true;
				timer=0;
			}
		}
		else if (gameOn == true)
		{
			if (timer <= 2)
			{
				text.text = "GO!";
			}
			else if (pause) 
			{
				text.text = "Pause";
			}
			else if (Mathf.Round((float)timer) == 55)
			{
				text.text = "5";
			}
			else if (Mathf.Round((float)timer) == 56)
			{
				text.text = "4";
			}
			else if (Mathf.Round ((float)timer) == 57)
			{
				text.text = "3";
			}
			else if (Mathf.Round ((float)timer) == 58)
			{
				text.text = "2";
			}
			else if (Mathf.Round ((float)timer) == 59)
			{
				text.text = "1";
			}
			else if (Mathf.Round ((float)timer) >= 60)
			{
				text.text = "Time Up!";
				gameOn = false;
                gameOver = true;
				// Guards the analytics calls because this branch can run on more than one frame
				// before gameOn turns false.
				if (roundEnd == false)
				{
					roundEnd = true;
					DataStats.roundEnd (stageName, Score.score);
					DataStats.roundEnd2 (stageName, Score.score);
					Debug.Log("Analytics Event Triggered (Round End)");
					highScorePanel.SetActive(Score.isHighScore());
				}

			    timer=0;
			}
			else 
			{
				text.text = string.Empty;
			}
		}
	}

	public void pauseGame()
	{
		if (pause == false) 
		{
			// Zero timeScale freezes Time.deltaTime, so the round timer stops while paused.
			Time.timeScale = 0;
			pause = true;
			pauseMenu.SetActive(true);
		} 
		else 
		{
			Time.timeScale = 1;
			pause = false;
			pauseMenu.SetActive(false);
		}
		// The click sound plays after the toggle in both directions.
		soundManager.GetComponent<SoundManager>().gunShot();
	}
	public void restartLevel()
	{
		soundManager.GetComponent<SoundManager>().gunShot();
		Application.LoadLevel ("Stage1");
	}

	//stores the typed name and puts the score into the high score table
	public void submitHighScore()
	{
		PlayerPrefs.SetString ("Last Name", nameField.text);
		Score.setHighScore (nameField.text);
		highScorePanel.SetActive(false);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	/// <summary>
	/// Spawns the bonus target once bonusOpen is set.
	/// </summary>
	public void bonusSpawn()
	{
		if (bonusOpen) 
		{
			spawnBonusTarget();
		}
	}

	public void spawnBonusTarget()
	{
		Instantiate (bonusTarget, new Vector3 (1, 2, 3), Quaternion.identity);
	}
}
