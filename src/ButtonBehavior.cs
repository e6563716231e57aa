using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using System;

////ButtonBehavior controls all of the button presses and animations associated with buttons.
////buttons are in charge of the menus and showing/hiding different game objects
public class ButtonBehavior : MonoBehaviour {

	//set these
	//assign all of the objects that will be visible on the scene but will only show up when a certain button is pressed
	public GameObject optionsMenu;
	public GameObject highScoreScreen; 
	public GameObject creditsScreen;
	public GameObject howTo;
	public GameObject instructions;
	public GameObject values;
	public GameObject extra;
	public GameObject loadingScreen;
	public GameObject soundManager;
	public GameObject contactUs;
	public GameObject messageObject;
	public GameObject soundCreditsScreen;
	public InputField messageBody;
	public Slider masterVolume;
	public Slider musicVolume;
	public Slider soundVolume;

	//some objects need variables for how many times the person has pressed a certain button when using analytics
	private int optionsPresses;
	private int highPresses;
	private int howToPresses;
	private int creditsPresses;

	//pageNum is used for the the how to /help screens, to keep track of which page we're on
	public int pageNum;

	//Used to determine if it's the user's first time playing
	public int firstTime;
	public bool firstTimeTut;


	void Start () {

		//Set the visibility on all of our game objects to false to start with
		optionsMenu.SetActive (false);
		highScoreScreen.SetActive (false);
		creditsScreen.SetActive (false);
		soundCreditsScreen.SetActive (false);
		howTo.SetActive (false);
		extra.SetActive (false);
		loadingScreen.SetActive (false);
		messageObject.SetActive (false);
		contactUs.SetActive (false);
		pageNum = 0;

		//find the sound manager since it's needed for so many things in the scene
		soundManager = GameObject.Find ("Sound Manager");

		//check to see if this is the first time that the player is playing
		//firstTime == 0 means yes, == 1 means no
		firstTime = PlayerPrefs.GetInt ("First Time", 0);
		firstTimeTut = false;

		optionsPresses = 0;
		highPresses = 0;
		howToPresses = 0;
		creditsPresses = 0;
	}

	void Update()
	{
		//when the scene is loaded, turn on loading screen 
		if(Application.isLoadingLevel){
			loadingScreen.SetActive(true);
		}

		//controls the back button functionality on android
		//if you're on a screen: the back button closes that screen
		//if you're on title: the back button exit the game
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape closes the innermost open panel first: sound credits and the message box sit
			// on top of credits and contact, which sit on top of options. So nested panels are
			// checked before their parents.
			if(optionsMenu.activeInHierarchy){
				if(creditsScreen.activeInHierarchy){
					if(soundCreditsScreen.activeInHierarchy){
						closeSoundCredits ();
					}else{
						backToOptions ();
					}
				}else if(contactUs.activeInHierarchy){
					if(messageObject.activeInHierarchy){
						messageCancel ();
					}else{
						backToOptions();
					}
				}else{
					backToTitle ();
				}
			}else if(highScoreScreen.activeInHierarchy){
				backToOptions ();
			}else if(howTo.activeInHierarchy){
				howToBack ();
			}else{
				// With no panel open on the title screen, Escape exits the app.
				Application.Quit ();
			}
		}

	}

	//called when play is pressed
	public void startGame()
	{
		// The tutorial is shown before the very first game; howToNext stores "First Time" as 1 and
		// calls back in here, which then takes the else branch.
		if (firstTime == 0) {
			firstTimeTut = true;
			howToPlay ();
		}else{

			// The counts sent are how often each menu was opened since this title screen started,
			// because Start sets them all back to 0.
			string eventName = "Pressed Play";
			Dictionary<string, object> eventParameters = new Dictionary<string, object>();
			eventParameters.Add("Options", optionsPresses.ToString());
			eventParameters.Add("High Score", highPresses.ToString());
			eventParameters.Add("How To Play", howToPresses.ToString());
			eventParameters.Add("Credits", creditsPresses.ToString());

			Analytics.CustomEvent(eventName, eventParameters);
			
			soundManager.GetComponent<SoundManager>().gunShot();
			Application.LoadLevelAsync("Stage1");
		}
	}

	//open the options menu, increment this option visit's score
	public void options()
	{
		optionsMenu.SetActive(true);
		optionsPresses += 1;
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//open the help screen
	public void howToPlay()
	{
		howTo.SetActive (true);
		instructions.SetActive (true);
		values.SetActive (false);
		// Pages run from 1 to 3, and 0 means the help screen is closed. howToNext and howToBack
		// only react to 1, 2 and 3.
		pageNum = 1;
		howToPresses += 1;
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//go to the next page
	//this might not be the cleanest way to code this but it works, 3 pages in this case, does
	//nothing fancy, just changes panels around so it looks like new page is showing up
	public void howToNext()
	{

		if (pageNum == 1) {
			instructions.SetActive(false);
			values.SetActive (true);
			extra.SetActive (false);
			pageNum = 2;
		}else if (pageNum == 2) {
			instructions.SetActive(false);
			values.SetActive (false);
			extra.SetActive (true);
			pageNum = 3;
		}else if (pageNum == 3) {
			// firstTime must be set to 1 before startGame is called. Otherwise startGame would see
			// 0 and open the tutorial again instead of loading the stage.
			if(firstTimeTut == true){
				firstTime = 1;
				PlayerPrefs.SetInt ("First Time", firstTime);
				startGame ();
			}else{
				instructions.SetActive(false);
				values.SetActive (false);
				extra.SetActive (false);			
				pageNum = 0;
				howTo.SetActive (false);
			}
		}

		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//go back a page
	public void howToBack()
	{
		if (pageNum == 1) {
			instructions.SetActive(false);
			values.SetActive (false);
			extra.SetActive (false);			
			pageNum = 0;
			howTo.SetActive (false);
			// Leaving the tutorial from page 1 clears the first-game flag, so help opened later
			// from the menu won't start a game when it reaches the end.
			firstTimeTut = false;
		}else if (pageNum == 2) {
			instructions.SetActive(true);
			values.SetActive (false);
			extra.SetActive (false);
			pageNum = 1;
		}else if (pageNum == 3) {
			instructions.SetActive(false);
			values.SetActive (true);
			extra.SetActive (false);
			pageNum = 2;
		}

		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//display the high scores screen, increment it's visits
	public void highScore()
	{
		highScoreScreen.SetActive(true);
		highPresses += 1;
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//open up credits screen and increment visits
	public void credits()
	{
		creditsPresses += 1;
		creditsScreen.SetActive (true);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//open up the screen with sound credits on it
	public void soundCredits()
	{
		soundCreditsScreen.SetActive (true);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//close out of the sound credits screen
	public void closeSoundCredits()
	{
		soundCreditsScreen.SetActive (false);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//go back to the title screen
	public void backToTitle()
	{
		optionsMenu.SetActive(false);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//go back to the options screen
	public void backToOptions()
	{
		// If the message box is open, only the message box closes and the panel under it stays. A
		// second press closes the panels themselves.
		if (messageObject.activeInHierarchy == true) {
			messageObject.SetActive(false);
		}
		else {	
			highScoreScreen.SetActive (false);
			creditsScreen.SetActive (false);
			contactUs.SetActive (false);
		}
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//reset all volume settings and sliders back to full
	public void resetHS()
	{
		PlayerPrefs.SetFloat ("Master Volume", 1);
		PlayerPrefs.SetFloat ("Music Volume", 1);
		PlayerPrefs.SetFloat ("Sound Volume", 1);
		masterVolume.normalizedValue = 1.0f;
		musicVolume.normalizedValue = 1.0f;
		soundVolume.normalizedValue = 1.0f;
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//player pressed yes
	//reset all high scores, names and dates on high score screen
	public void deleteYes(){
		// The high score table has ten slots, 0 to 9. Each score is set to 0, each name to
		// "---" and each date to "".
		PlayerPrefs.SetFloat ("HS0", 0);
		PlayerPrefs.SetFloat ("HS1", 0);
		PlayerPrefs.SetFloat ("HS2", 0);
		PlayerPrefs.SetFloat ("HS3", 0);
		PlayerPrefs.SetFloat ("HS4", 0);
		PlayerPrefs.SetFloat ("HS5", 0);
		PlayerPrefs.SetFloat ("HS6", 0);
		PlayerPrefs.SetFloat ("HS7", 0);
		PlayerPrefs.SetFloat ("HS8", 0);
		PlayerPrefs.SetFloat ("HS9", 0);
		
		PlayerPrefs.SetString ("HSN0", "---");
		PlayerPrefs.SetString ("HSN1", "---");
		PlayerPrefs.SetString ("HSN2", "---");
		PlayerPrefs.SetString ("HSN3", "---");
		PlayerPrefs.SetString ("HSN4", "---");
		PlayerPrefs.SetString ("HSN5", "---");
		PlayerPrefs.SetString ("HSN6", "---");
		PlayerPrefs.SetString ("HSN7", "---");
		PlayerPrefs.SetString ("HSN8", "---");
		PlayerPrefs.SetString ("HSN9", "---");

		PlayerPrefs.SetString ("HSD0", "");
		PlayerPrefs.SetString ("HSD1", "");
		PlayerPrefs.SetString ("HSD2", "");
		PlayerPrefs.SetString ("HSD3", "");
		PlayerPrefs.SetString ("HSD4", "");
		PlayerPrefs.SetString ("HSD5", "");
		PlayerPrefs.SetString ("HSD6", "");
		PlayerPrefs.SetString ("HSD7", "");
		PlayerPrefs.SetString ("HSD8", "");
		PlayerPrefs.SetString ("HSD9", "");
	}

	//open the about us screen
	public void openAboutUs(){
		contactUs.SetActive (true);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//exit the game
	public void quitGame()
	{
		Application.Quit();
	}

	//make the birds chirp when you tap them
	public void birdTap()
	{
		soundManager.GetComponent<SoundManager>().titleBirdHit();
	}

	public void rateUs()
	{
		Application.OpenURL("market://details?id=YOUR_APP_ID");
	}

	public void openWebsite()
	{
		Application.OpenURL ("http://westerngames.example");
	}

	public void followUs(){
		Application.OpenURL ("http://twitter.com/westerngames");
	}

	//open the message panel
	public void messageUs()
	{
		messageObject.SetActive (true);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//oh no the user decided to cancel sending a message
	//close out of message and confirmation box
	public void messageCancel()
	{
		messageObject.SetActive (false);
		soundManager.GetComponent<SoundManager>().gunShot();
	}

	//sends an email
	public void messageSubmit()
	{
		// EscapeURL encodes spaces as "+", and mail clients keep "+" as a literal character, so it
		// is replaced with %20 in both the subject and the body.
		Application.OpenURL("mailto:support@westerngames.example?subject=" + WWW.EscapeURL("Bonanza Message").Replace("+","%20") + "&body=" + WWW.EscapeURL(messageBody.text).Replace("+", "%20"));
		// The message box is closed as soon as the mail app is asked to open; whether a mail is
		// actually sent is not tracked.
		messageObject.SetActive (false);
		soundManager.GetComponent<SoundManager>().gunShot();
	}
}
