// The title and stage scenes, built as Unity would load them: the game's own scripts with their
// fields set as a scene sets them. Art is a blank placeholder, with a box collider where a tap
// must hit it.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Each name maps to a builder that Engine.loadScene runs after clearing the old objects, so
	/// "Title" is what Main loads first and "Stage1" is the same name the round manager is given as
	/// its stage name below.
	/// </summary>
	public static void register ()
	{
		Engine.register ("Title", title);
		Engine.register ("Stage1", stage);
	}

	static GameObject make (string name, GameObject parent = null)
	{
		// The GameObject constructor adds the object to Engine.objects, so everything made here
		// belongs to the scene being loaded and is started with it.
		GameObject made = new GameObject (name);
		if (parent != null) {
			// Setting parent keeps the world position, and activeInHierarchy follows the parent,
			// so turning a panel off also hides its children from the start's commands and from
			// GameObject.Find.
			made.transform.parent = parent.transform;
		}
		return made;
	}

	//a panel shows in the start's show command by its name
	static GameObject panel (string name, GameObject parent = null)
	{
		GameObject made = make (name, parent);
		made.AddComponent<Text> ();
		return made;
	}

	//a placeholder that taps can hit
	static GameObject target (string name, string tag, float x, float y, float z, float size)
	{
		GameObject made = make (name);
		made.tag = tag;
		made.transform.position = new Vector3 (x, y, z);
		// A ray hits when its x and y fall within half the size of the centre; a size of 2 at (-5,
		// 3) covers x from -6 to -4 and y from 2 to 4. The depth of 10 gives a box 5 deep on each
		// side of z.
		made.AddComponent<Collider> ().size = new Vector3 (size, size, 10);
		return made;
	}

	//a Text with the script that writes it
	static T label<T> (string name, GameObject parent = null) where T : Component, new()
	{
		GameObject made = make (name, parent);
		made.AddComponent<Text> ();
		return made.AddComponent<T> ();
	}

	//a stage target with its hit script and score pop
	public static T shootable<T> (string name, string tag, float x, float y, float z, GameObject scorePop) where T : MonoBehaviour, new()
	{
		T script = target (name, tag, x, y, z, 100).AddComponent<T> ();
		// The type must have a public field named scorePop, declared or inherited as in Barrel and
		// RotateDiskBehavior; otherwise GetField returns null and this line throws.
		typeof(T).GetField ("scorePop").SetValue (script, scorePop);
		return script;
	}

	//each clip is named after its field
	public static void soundManager ()
	{
		GameObject manager = make ("Sound Manager");
		manager.AddComponent<AudioSource> ();
		SoundManager sounds = manager.AddComponent<SoundManager> ();
		// DeclaredOnly keeps base-class fields out, and PlayOneShot prints the clip name, so each
		// sound line names the field that was played.
		foreach (FieldInfo field in typeof(SoundManager).GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			field.SetValue (sounds, new AudioClip { name = field.Name });
		}
	}

	static void title ()
	{
		// The ray starts at the camera's z, so with the camera at -10 a bird box spanning z from
		// -5 to 5 is 5 away and the backdrop at z 50 is 55 away; the nearer bird wins.
		make ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
		soundManager ();
		make ("Music Manager").AddComponent<AudioSource> ();

		// The click command calls a public method without parameters on whichever active script
		// has it, which here is mostly this one.
		ButtonBehavior buttons = make ("Buttons").AddComponent<ButtonBehavior> ();
		buttons.optionsMenu = panel ("Options Menu");
		buttons.creditsScreen = panel ("Credits", buttons.optionsMenu);
		buttons.soundCreditsScreen = panel ("Sound Credits", buttons.creditsScreen);
		buttons.contactUs = panel ("Contact Us", buttons.optionsMenu);
		buttons.messageObject = panel ("Message Box", buttons.contactUs);
		buttons.messageBody = make ("Message Body", buttons.messageObject).AddComponent<InputField> ();
		buttons.masterVolume = make ("Master Volume", buttons.optionsMenu).AddComponent<Slider> ();
		buttons.musicVolume = make ("Music Volume", buttons.optionsMenu).AddComponent<Slider> ();
		buttons.soundVolume = make ("Sound Volume", buttons.optionsMenu).AddComponent<Slider> ();
		buttons.highScoreScreen = panel ("High Score Screen");
		label<HighScore> ("Scores", buttons.highScoreScreen);
		label<HighScore2> ("Scores 2", buttons.highScoreScreen);
		label<HighNames> ("Names", buttons.highScoreScreen);
		label<HighNames2> ("Names 2", buttons.highScoreScreen);
		label<HighDates> ("Dates", buttons.highScoreScreen);
		label<HighDates2> ("Dates 2", buttons.highScoreScreen);
		buttons.howTo = panel ("How To");
		buttons.instructions = panel ("Instructions", buttons.howTo);
		buttons.values = panel ("Values", buttons.howTo);
		buttons.extra = panel ("Extra", buttons.howTo);
		buttons.loadingScreen = panel ("Loading Screen");
		label<DidYouKnow> ("Did You Know", buttons.loadingScreen);

		AudioSettings audio = make ("Audio Settings").AddComponent<AudioSettings> ();
		// These are the same Slider objects the buttons hold, so one slide command is seen by both
		// scripts.
		audio.masterVolume = buttons.masterVolume;
		audio.musicVolume = buttons.musicVolume;
		audio.soundVolume = buttons.soundVolume;

		for (int i = 0; i < 5; i++) {
			// Index 0 is named Poll Question and 1 to 4 Poll Answer 1 to 4.
			label<PollingText> (i == 0 ? "Poll Question" : "Poll Answer " + i).value = i;
		}

		target ("Bird 1", "BirdTarget", -5, 3, 0, 2).AddComponent<TitleBird> ();
		target ("Bird 2", "BirdTarget", 6, 4, 0, 2).AddComponent<TitleBird> ();
		target ("Title Train", "Untagged", -20, -4, 0, 3).AddComponent<TitleTrain> ();
		// Within TitleShooter's reach, so a tap that misses the birds hits it.
		target ("Backdrop", "Untagged", 0, 0, 50, 200);
		make ("Title Shooter").AddComponent<TitleShooter> ();
	}

	static void stage ()
	{
		// Left at z 0, so stage rays start at 0 and a target nearer in z wins over one behind it.
		make ("Main Camera").AddComponent<Camera> ();
		soundManager ();
		// Taken out of Engine.objects, so it never starts or updates and is only copied by
		// Instantiate.
		GameObject scorePop = Engine.prefab (make ("Score Pop"));

		RoundManager round = label<RoundManager> ("Round Text");
		round.pauseMenu = panel ("Pause Menu");
		round.stageName = "Stage1";
		round.bonusTarget = Engine.prefab (shootable<BirdTarget> ("Bonus Bird", "BirdTarget", 0, 0, 0, scorePop).gameObject);
		round.highScorePanel = panel ("New High Score");
		label<NewHighScoreDisplay> ("New High Score Text", round.highScorePanel);
		lastName name = make ("Name Field", round.highScorePanel).AddComponent<lastName> ();
		// The high score script and the name script share one InputField, so text typed into Name
		// Field reaches both.
		name.field = round.nameField = name.gameObject.AddComponent<InputField> ();
		label<Score> ("Score");
		label<TimeDisplay> ("Time");

		// pts100 to ptsN500 are the train's disks, the V fields the targets that stand up.
		Spawner spawner = make ("Spawner").AddComponent<Spawner> ();
		foreach (string value in new string[] { "100", "200", "300", "500", "1000", "-500" }) {
			// "-500" gives ptsN500, and its standing target goes to ptsN500V.
			string field = "pts" + value.Replace ("-", "N");
			// The tag, such as -500Disk, is what DiskBehavior looks up to pick the points and the
			// hit slot.
			typeof(Spawner).GetField (field).SetValue (spawner, Engine.prefab (shootable<DiskBehavior> (value + "Disk", value + "Disk", 0, 0, 0, scorePop).gameObject));
			StandUpBehavior upright = shootable<StandUpBehavior> (value + "DiskA", value + "DiskA", 0, 0, 0, scorePop);
			upright.target = Engine.prefab (upright.gameObject);
			typeof(Spawner).GetField (field + "V").SetValue (spawner, upright.gameObject);
		}
		spawner.cactus1 = Engine.prefab (shootable<Cactus> ("Cactus 1", "Cactus", 0, 0, 0, scorePop).gameObject);
		spawner.cactus2 = Engine.prefab (shootable<Cactus> ("Cactus 2", "Cactus", 0, 0, 0, scorePop).gameObject);
		spawner.cactus3 = Engine.prefab (shootable<Cactus> ("Cactus 3", "Cactus", 0, 0, 0, scorePop).gameObject);
		spawner.barrel = Engine.prefab (shootable<Barrel> ("Barrel", "Barrel", 0, 0, 0, scorePop).gameObject);
		// The train has no collider, so taps never hit it.
		spawner.train = make ("Train").AddComponent<TrainMover> ().transform;

		make ("Shooter").AddComponent<Shooter> ();
		// DiskBehavior strips the trailing B from the tag, so this disk scores 300 and counts in
		// slot 3.
		shootable<RotateDiskBehavior> ("Spinning Disk", "300DiskB", -1400, 450, 2000, scorePop);
		// The frame loop moves a Rigidbody's object by its velocity after all Update calls.
		shootable<Tumbleweed> ("Tumbleweed", "Tumbleweed", 1900, 0, 1300, scorePop).gameObject.AddComponent<Rigidbody> ();
		shootable<Tumbleweed2> ("Tumbleweed 2", "Tumbleweed2", -1900, 0, 1350, scorePop).gameObject.AddComponent<Rigidbody> ();
		WaterTowerDisk disk = shootable<WaterTowerDisk> ("Water Tower Disk", "Watertarget", 1500, 250, 1900, scorePop);
		disk.gameObject.AddComponent<Rigidbody> ();
		WaterTowerTarget2 tower = shootable<WaterTowerTarget2> ("Water Tower Target", "Watertarget2", 1700, 250, 1900, scorePop);
		tower.gameObject.AddComponent<Rigidbody> ();
		tower.pDisk = disk.gameObject;
		SaloonTarget saloon = shootable<SaloonTarget> ("Saloon Door", "Saloontarget", -700, 100, 1700, scorePop);
		saloon.gameObject.AddComponent<Rigidbody> ();
		saloon.gameObject.AddComponent<LeftDoor> ();
		// At z 5000 the background is farther than every other target, so Raycast picks it only
		// when a ray hits nothing nearer.
		target ("Background", "Background", 0, 300, 5000, 10000);
	}
}
