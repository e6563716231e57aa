using System;
using UnityEngine;
using Xunit;

public class TitleTests
{
	static bool open (string panel)
	{
		return GameObject.Find (panel) != null;
	}

	[Fact]
	public void firstPlayShowsTheTutorialWhoseLastPageStartsTheStageAndLaterPlaysGoStraightThere ()
	{
		Play.start (System.IO.Path.GetTempFileName ());
		string shown = Play.run ("wait 0.1", "click startGame", "show");
		Assert.Contains ("Instructions:", shown);
		Assert.Contains ("Poll Question: " + PollSystem.question, shown);
		Assert.Contains ("Poll Answer 4: " + PollSystem.response4, shown);
		shown = Play.run ("click howToNext", "click howToNext", "click howToNext", "wait 0.5", "show");
		Assert.Contains ("analytics Pressed Play: Options=0, High Score=0, How To Play=1, Credits=0", shown);
		Assert.Matches ("Did You Know: [a-z]+", shown);
		Assert.Contains ("scene Stage1", Play.run ("wait 0.6"));

		Play.again ();
		Assert.Contains ("analytics Pressed Play", Play.run ("click startGame"));
		Assert.False (open ("How To"));
	}

	[Fact]
	public void helpPagesGoNextAndBackAndLeavingTheTutorialFromPageOneClearsItsFlag ()
	{
		Play.start ();
		Assert.Contains ("Values:", Play.run ("click startGame", "click howToNext", "show"));
		Assert.Contains ("Instructions:", Play.run ("click howToBack", "show"));
		string shown = Play.run ("click howToBack", "click howToPlay", "click howToNext", "click howToNext", "click howToNext", "wait 1.1");
		Assert.False (open ("How To"));
		Assert.DoesNotContain ("scene Stage1", shown);
	}

	[Fact]
	public void escapeClosesTheInnermostPanelAndQuitsFromTheBareTitle ()
	{
		Play.start ();
		Play.run ("click options", "click credits", "click soundCredits", "key escape");
		Assert.False (open ("Sound Credits"));
		Assert.True (open ("Credits"));
		Play.run ("key escape", "click openAboutUs", "click messageUs", "key escape");
		Assert.False (open ("Credits"));
		Assert.False (open ("Message Box"));
		Assert.True (open ("Contact Us"));
		Play.run ("key escape", "key escape", "click highScore", "key escape");
		Assert.False (open ("Options Menu"));
		Assert.False (open ("High Score Screen"));
		Assert.True (Engine.running);
		Play.run ("key escape");
		Assert.False (Engine.running);
	}

	[Fact]
	public void movedSliderIsHeardAtOnceSavedAndResetToFull ()
	{
		Play.start (System.IO.Path.GetTempFileName ());
		Assert.Contains ("sound menuAffirm at 0.5", Play.run ("click options", "slide Sound Volume 0.5", "click credits"));
		Assert.Contains ("sound menuAffirm at 0.25", Play.run ("slide Master Volume 0.5", "click backToOptions"));
		Play.again ();
		Assert.Contains ("sound menuAffirm at 0.25", Play.run ("wait 0.1", "click options"));
		Assert.Contains ("sound menuAffirm at 1", Play.run ("click resetHS", "click credits"));
	}

	[Fact]
	public void highScoreScreenListsTheSavedScoresAndDeletesThemWithTheirDates ()
	{
		Play.start ();
		PlayerPrefs.SetFloat ("HS0", 1200);
		PlayerPrefs.SetString ("HSN0", "bob");
		PlayerPrefs.SetString ("HSD0", "07/04");
		string shown = Play.run ("click highScore", "show");
		Assert.Contains ("Scores: 1,200", shown);
		Assert.Contains ("Names: BOB", shown);
		Assert.Contains ("Dates: 07/04", shown);
		shown = Play.run ("click deleteYes", "show");
		Assert.Contains ("Names: --- | --- | --- | --- | ---", shown);
		Assert.DoesNotContain ("1,200", shown);
		Assert.DoesNotContain ("07/04", shown);
	}

	[Fact]
	public void typedMessageIsSubmittedAsMailAndCancelClosesTheBox ()
	{
		Play.start ();
		string sent = Play.run ("click options", "click openAboutUs", "click messageUs", "type Message Body hi there", "click messageSubmit");
		Assert.Contains ("open mailto:support@westerngames.example?subject=Bonanza%20Message&body=hi%20there", sent);
		Assert.False (open ("Message Box"));
		Play.run ("click messageUs", "click messageCancel");
		Assert.False (open ("Message Box"));
		Assert.True (open ("Contact Us"));
	}

	[Fact]
	public void linksOpenTheirPagesAndQuitEndsTheGame ()
	{
		Play.start ();
		string opened = Play.run ("click rateUs", "click openWebsite", "click followUs", "click quitGame");
		Assert.Equal ("open market://details?id=YOUR_APP_ID\nopen http://westerngames.example\nopen http://twitter.com/westerngames\n", opened);
		Assert.False (Engine.running);
	}

	[Fact]
	public void tappingATitleBirdPlaysTheHawkAndAMissElsewhereWhileBirdsBobAndTheTrainCrosses ()
	{
		Play.start ();
		Assert.Contains ("sound shotHawk", Play.run ("tap -5 3"));
		Assert.Matches ("sound missShot[A-Za-z]+", Play.run ("tap 20 20"));
		Transform bird = GameObject.Find ("Bird 1").transform;
		Transform train = GameObject.Find ("Title Train").transform;
		Assert.True (Play.until (() => bird.position.y < 2.5f, 11));
		Assert.True (Play.until (() => train.position.x > -15, 11));
	}
}
