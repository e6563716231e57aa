using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests
{
	//what a tap on the first object with this tag that can be hit scores, a frame later
	static float scored (string tag)
	{
		float before = Score.score;
		Assert.NotNull (Play.shoot (o => o.tag == tag));
		Play.run ("wait 0.1");
		return Score.score - before;
	}

	static bool onTrain (GameObject o)
	{
		return o.transform.parent != null && o.transform.parent.gameObject.name == "Train";
	}

	static GameObject[] birds ()
	{
		return Engine.objects.Where (o => o.GetComponent<BirdTarget> () != null).ToArray ();
	}

	[Fact]
	public void countdownThenSixtySecondsWithTheLastFiveCountedThenTimeUp ()
	{
		Play.start (null, "Stage1");
		Assert.Contains ("Round Text: Ready?", Play.run ("wait 0.1", "show"));
		Assert.Contains ("Round Text: 3", Play.run ("wait 1", "show"));
		string shown = Play.run ("wait 3", "show");
		Assert.Contains ("Round Text: GO!", shown);
		Assert.Contains ("Time: 59.", shown);
		Assert.Contains ("Round Text: 5", Play.run ("wait 54.5", "show"));
		shown = Play.run ("wait 5", "show");
		Assert.Contains ("analytics Round End: Stage=Stage1, Score=0", shown);
		Assert.Contains ("Round Text: Time Up!", shown);
		Assert.Contains ("Time: 00.00", shown);
	}

	[Fact]
	public void tapsDuringTheCountdownOrWhilePausedDoNotScoreAndPauseStopsTheClockUntilRestart ()
	{
		Play.start (null, "Stage1");
		Play.run ("wait 1", "tap -1400 450", "wait 5", "key escape");
		double paused = RoundManager.timer;
		string shown = Play.run ("wait 2", "tap -1400 450", "show");
		Assert.Contains ("Round Text: Pause", shown);
		Assert.Contains ("Pause Menu:", shown);
		Assert.Equal (paused, RoundManager.timer);
		Assert.Equal (0, Score.score);
		Play.run ("click pauseGame", "tap -1400 450");
		Assert.Equal (300, Score.score);
		Assert.Contains ("scene Stage1", Play.run ("click restartLevel"));
		Assert.Equal (0, Score.score);
		Assert.False (RoundManager.gameOn);
	}

	[Fact]
	public void everyTargetTypeScoresWhenTapped ()
	{
		Play.stage ();
		WaterTowerDisk disk = GameObject.Find ("Water Tower Disk").GetComponent<WaterTowerDisk> ();
		WaterTowerDisk hidden = UnityEngine.Object.Instantiate (disk.gameObject, new Vector3 (0, -1000, 1900), Quaternion.identity).GetComponent<WaterTowerDisk> ();
		Play.run ("wait 1");
		hidden.moveNum = 60;
		string standing = Engine.objects.First (o => o.tag.EndsWith ("DiskA")).tag;
		Assert.Equal (float.Parse (standing.Replace ("DiskA", "")), scored (standing));
		Assert.Equal (300, scored ("300DiskB"));
		Assert.Equal (10, scored ("Tumbleweed"));
		Assert.Equal (10, scored ("Tumbleweed2"));
		Assert.Equal (10, scored ("Cactus"));
		Assert.Equal (10, scored ("Barrel"));
		Assert.True (Play.until (() => disk.canBeHit, 8));
		Assert.Equal (10, scored ("Watertarget"));
		Assert.Equal (20, scored ("Watertarget2"));
		// a second disk that has not risen yet takes no hit while the first is up
		float before = Score.score;
		Assert.NotNull (Play.shoot (o => o == hidden.gameObject));
		Assert.Equal (before, Score.score);
		Assert.True (Play.until (() => LeftDoor.canHit, 10));
		Assert.Equal (10, scored ("Saloontarget"));
		Assert.True (Play.until (() => Engine.objects.Any (o => onTrain (o) && o.transform.position.x > -1800), 30));
		GameObject carried = Engine.objects.First (o => onTrain (o) && o.transform.position.x > -1800);
		Assert.Equal (float.Parse (carried.tag.Replace ("Disk", "")), scored (carried.tag));
	}

	[Fact]
	public void targetsSpawnFromThePoolTheTrainCarriesItsOwnAndTheSceneryMoves ()
	{
		Play.stage ();
		Spawner spawner = GameObject.Find ("Spawner").GetComponent<Spawner> ();
		Transform carried = Engine.objects.First (onTrain).transform;
		Transform tumbleweed = GameObject.Find ("Tumbleweed 2").transform;
		Transform disk = GameObject.Find ("Water Tower Disk").transform;
		Transform door = GameObject.Find ("Saloon Door").transform;
		float start = carried.position.x;
		Assert.True (Play.until (() => spawner.targetList.Count < 388 && Engine.objects.Any (o => o.tag.EndsWith ("DiskA")), 2));
		Assert.True (Play.until (() => disk.position.y > 250, 8));
		Assert.True (Play.until (() => door.rotation.eulerAngles.y != 0, 10));
		Assert.True (Play.until (() => tumbleweed.position.x > -1900, 25));
		Assert.True (Play.until (() => carried.position.x > start, 25));
	}

	[Fact]
	public void roundThatPlacesOpensThePanelAndTheNamedScoreIsListedAfterARestart ()
	{
		Play.start (System.IO.Path.GetTempFileName (), "Stage1");
		string shown = Play.run ("wait 4.1", "tap -1400 450", "wait 60", "show");
		Assert.Contains ("New High Score Text: 300", shown);
		Play.run ("type Name Field alice", "click submitHighScore");
		Assert.Null (GameObject.Find ("New High Score"));

		Play.again ();
		shown = Play.run ("click highScore", "show");
		Assert.Contains ("Scores: 300", shown);
		Assert.Contains ("Names: ALICE", shown);
		Assert.Contains ("Dates: " + DateTime.Now.ToString ("MM/dd"), shown);

		// The next round that places has the name filled in; a round that scores nothing opens no panel.
		Play.again ("Stage1");
		Play.run ("wait 4.1", "tap -1400 450", "wait 60");
		Assert.Equal ("alice", GameObject.Find ("Name Field").GetComponent<InputField> ().text);
		Play.run ("click restartLevel", "wait 65");
		Assert.Null (GameObject.Find ("New High Score"));
	}

	[Fact]
	public void oneBonusBirdFliesAtTheBonusSecondAndScoresThreeHundred ()
	{
		Play.stage ();
		Assert.True (Play.until (() => birds ().Length > 0, 60));
		Assert.Equal (RoundManager.bonusSpawnTime, Math.Round (RoundManager.timer), 0);
		Transform bird = birds () [0].transform;
		float start = bird.position.x;
		Play.run ("wait 1.5");
		Assert.Single (birds ());
		Assert.True (bird.position.x > start);
		Assert.Contains ("sound shotBird", Play.shoot (o => o == bird.gameObject));
		Assert.Equal (300, Score.score);
		Assert.False (Play.until (() => birds ().Length > 0, 60));
	}

	[Fact]
	public void roundEndReportsTheShotsOfTheRoundAndCountsTheTrainsTargets ()
	{
		Play.start (null, "Stage1");
		Spawner spawner = GameObject.Find ("Spawner").GetComponent<Spawner> ();
		Play.run ("tap 0 300", "tap 0 300", "wait 4", "tap 0 300", "tap 0 300", "tap 0 300", "key escape", "tap 0 300", "key escape");
		string ended = Play.run ("wait 60");
		Assert.Contains ("Shots=3,", ended);
		int spawned = Regex.Matches (ended, " Spawned=([0-9]+)").Sum (m => int.Parse (m.Groups [1].Value));
		Assert.Equal (400 - spawner.targetList.Count, spawned);
	}
}
