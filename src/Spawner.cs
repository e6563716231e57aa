/*
 * Spawns the round's point targets. Start fills a pool of 400 value codes, mounts twelve of them
 * on the train, scatters cacti and barrels, and clears the DataStats counters. Update then draws
 * the rest one at a time while the round is on and not paused, placing each at a point taken from
 * spawnList. spawnList and targetRotate are parallel lists consumed at the same index, and the two
 * point sets refill them in turn whenever spawnList runs dry.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject pts100, pts200, pts300, pts500, pts1000, ptsN500;
	public GameObject pts100V, pts200V, pts300V, pts500V, pts1000V, ptsN500V;
	public GameObject cactus1, cactus2, cactus3;
	public GameObject barrel;
	public Transform train;

	/// <summary>
	/// Seconds until the next spawn; Update counts it down and spawns once it reaches zero or
	/// below.
	/// </summary>
	public double sTime1;
	public static int[] spawnRecord = new int[6];

	public List<int> targetList;

	/// <summary>
	/// Points still free in the current set; targetRotate holds each point's rotation code at the
	/// same index.
	/// </summary>
	public List<Vector3> spawnList;
	public List<Vector3> spawnList2;

	public List<int> targetRotate;

	/// <summary>
	/// Index of the last point taken by spawnPointPick, which eulerPick uses to remove the matching
	/// rotation.
	/// </summary>
	public int targetRotateNum;

	public int timerSet;

	/// <summary>
	/// True means the next refill uses makeSpawnList, false means makeSpawnList2.
	/// </summary>
	public bool spawnChange;

	// Use this for initialization
	void Start () {
		// The int overload of Random.Range excludes its upper bound, so the first spawn always
		// comes after 1 second.
		sTime1 = Random.Range (1, 2);
		targetList = new List<int> ();
		spawnList = new List<Vector3> ();
		spawnList2 = new List<Vector3> ();
		targetRotate = new List<int> ();
		targetRotateNum = 0;
		makeList ();
		timerSet = 0;

		// These reset DataStats, not the static spawnRecord field declared in this class, before
		// trainSpawn counts the train's targets in it.
		for (int i = 0; i < 6; i++) {
			DataStats.spawnRecord[i] = 0;
		}

		for (int i = 0; i < 10; i++) {
			DataStats.hitRecord[i] = 0;
		}
		trainSpawn ();
		cactusSpawn ();
		
		spawnChange = true;
	}

	// Update is called once per frame
	void Update () {
		// The count check stops pickTarget from indexing an empty pool once every target has been
		// placed.
		if (RoundManager.gameOn && !RoundManager.pause && targetList.Count > 0) {
			sTime1 -= Time.deltaTime;

			// The refill runs before the spawn check in the same frame, so spawnPointPick never
			// draws from an empty list.
			if (spawnList.Count <= 0) {
				if (spawnChange == true) {
					makeSpawnList ();
					spawnChange = false;
				} else {
					makeSpawnList2 ();	
					spawnChange = true;
				}
			}

			if (sTime1 <= 0) {
				// C# evaluates arguments left to right, so spawnPointPick sets targetRotateNum
				// before eulerPick reads it.
				Instantiate (pickTarget (), spawnPointPick (), eulerPick (targetRotateNum));

				// The roll is 1 to 10. With RoundManager.timer at 15 or more, rolls 1 to 5 set the
				// delay to 0 so the next frame spawns again, otherwise it is 1 second. Below 15,
				// rolls 1 to 7 do so, raising quick spawns from 50 to 70 percent.
				timerSet = Random.Range (1, 11);

				if (RoundManager.timer >= 15) {
					if (timerSet >= 1 && timerSet < 6) {
						sTime1 = 0;
					} else {
						sTime1 = 1;
					}
				} else {
					if (timerSet >= 1 && timerSet < 8) {
						sTime1 = 0;
					} else {
						sTime1 = 1;
					}
				}
			}
		}
	}

	/// <summary>
	/// Removes a random code from the pool, counts it in spawnRecord and returns the placed-target
	/// prefab. Code 5 goes to slot 4 and code 10 to slot 5, and any other code, such as 0, falls to
	/// ptsN500V in slot 0.
	/// </summary>
	public GameObject pickTarget () {
		int index = Random.Range (0, targetList.Count);
		int data = targetList[index];

		targetList.RemoveAt (index);
		if (data == 1) {
			DataStats.spawnRecord[1]++;
			return pts100V;
		}
		else if (data == 2) {
			DataStats.spawnRecord[2]++;
			return pts200V;
		}
		else if (data == 3) {
			DataStats.spawnRecord[3]++;
			return pts300V;
		}
		else if (data == 5) {
			DataStats.spawnRecord[4]++;
			return pts500V;
		}
		else if (data == 10) {
			DataStats.spawnRecord[5]++;
			return pts1000V;
		}
		else {
			DataStats.spawnRecord[0]++;
			return ptsN500V;
		}
}

	/// <summary>
	/// Takes a random point out of spawnList and stores its index so the paired rotation can be
	/// removed at the same position.
	/// </summary>
	public Vector3 spawnPointPick () {
		int index = Random.Range (0, spawnList.Count);
		Vector3 data = spawnList[index];

		spawnList.RemoveAt (index);
		targetRotateNum = index;
		return data;
	}

	/// <summary>
	/// Removing at the same index keeps targetRotate aligned with spawnList. Codes 1 to 3 each pick
	/// a fixed rotation, and any other code, such as 4, gets the last one.
	/// </summary>
	public Quaternion eulerPick (int num) {
		int a = targetRotate [num];
		targetRotate.RemoveAt (num);

		if (a == 1) {
			return Quaternion.Euler (90, 0, 0);
		} else if (a == 2) {
			return Quaternion.Euler (0, 90, 90);
		} else if (a == 3) {
			return Quaternion.Euler (0, 270, 270);
		} else {
			return Quaternion.Euler (270, 180, 0);
		}
	}

	/// <summary>
	/// Fills 400 codes: 45 of 0, 115 of 1, 75 of 2, 65 of 3, 55 of 5 and 45 of 10. This makes code
	/// 1 the likeliest early draw at 115 in 400.
	/// </summary>
	public void makeList () {
		for (int i = 0; i < 45; i++) {
			targetList.Add (0);
		}
		for (int i = 0; i < 115; i++) {
			targetList.Add (1);
		}
		for (int i = 0; i < 75; i++) {
			targetList.Add (2);
		}
		for (int i = 0; i < 65; i++) {
			targetList.Add (3);
		}
		for (int i = 0; i < 55; i++) {
			targetList.Add (5);
		}
		for (int i = 0; i < 45; i++) {
			targetList.Add (10);
		}
	}

	/// <summary>
	/// Adds 18 points, each followed by its rotation code, so both lists grow in step.
	/// </summary>
	public void makeSpawnList () {
		spawnList.Add (new Vector3 (1677, 395, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (1123, 90, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (1446, 207, 2025));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (888, 185, 2025));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (1168, 338, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (1002, 511, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (549, 267, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (310, 465, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (410, 145, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (41, 270, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (-559, 214, 2025));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (-494, 365, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (-1192, 471, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (-1009, 309, 2025));
		targetRotate.Add (3);
		spawnList.Add (new Vector3 (-1015, 105, 1550));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (7, 105, 1550));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (683, 105, 1550));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (1319, 105, 1550));
		targetRotate.Add (1);
	}

	/// <summary>
	/// The alternate set of 18 points; its first four sit at z 1520 instead of 2025.
	/// </summary>
	public void makeSpawnList2 () {
		spawnList.Add (new Vector3 (-943, 86, 1520));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (-33, 86, 1520));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (725, 86, 1520));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (1337, 86, 1520));
		targetRotate.Add (4);

		spawnList.Add (new Vector3 (1547, 340, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (1410, 420, 2025));
		targetRotate.Add (3);
		spawnList.Add (new Vector3 (1645, 97, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (1006, 390, 2025));
		targetRotate.Add (4);
		spawnList.Add (new Vector3 (847, 307, 2025));
		targetRotate.Add (3);
		spawnList.Add (new Vector3 (684, 346, 2025));
		targetRotate.Add (3);
		spawnList.Add (new Vector3 (163, 473, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (139, 101, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (213, 155, 2025));
		targetRotate.Add (3);
		spawnList.Add (new Vector3 (-465, 92, 2025));
		targetRotate.Add (3);
		spawnList.Add (new Vector3 (-776, 118, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (-871, 357, 2025));
		targetRotate.Add (1);
		spawnList.Add (new Vector3 (-1202, 233, 2025));
		targetRotate.Add (2);
		spawnList.Add (new Vector3 (-1012, 471, 2025));
		targetRotate.Add (3);
	}

	/// <summary>
	/// Places twelve train-mounted targets at fixed positions and parents each to the train so they
	/// move with it, leaving 388 codes for Update.
	/// </summary>
	public void trainSpawn () {
		GameObject obj = Instantiate (pickTarget2 (), new Vector3(-3618, 94, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-3977, 84, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-4108, 81, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-4248, 79, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-4378, 75, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-5623, 75, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-5755, 80, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-5893, 81, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-6025, 85, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-6896, 67, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-5092, 63, 550), Quaternion.identity);
		obj.transform.parent = train.transform;

		obj = Instantiate (pickTarget2 (), new Vector3(-4936, 0, 550), Quaternion.identity);
		obj.transform.parent = train.transform;
	}

	/// <summary>
	/// Same draw and tally as pickTarget, but returns the train-mounted prefabs; both methods share
	/// the pool and the counters.
	/// </summary>
	public GameObject pickTarget2 () {
		int index = Random.Range (0, targetList.Count);
		int data = targetList[index];

		targetList.RemoveAt (index);
		if (data == 1) {
			DataStats.spawnRecord[1]++;
			return pts100;
		}
		else if (data == 2) {
			DataStats.spawnRecord[2]++;
			return pts200;
		}
		else if (data == 3) {
			DataStats.spawnRecord[3]++;
			return pts300;
		}
		else if (data == 5) {
			DataStats.spawnRecord[4]++;
			return pts500;
		}
		else if (data == 10) {
			DataStats.spawnRecord[5]++;
			return pts1000;
		}
		else {
			DataStats.spawnRecord[0]++;
			return ptsN500;
		}
	}

	/// <summary>
	/// Five cacti land in adjacent 760-unit bands from x -1900 to 1900 at z 1800, keeping them
	/// spread out, and three barrels land in separate bands at z 1050.
	/// </summary>
	public void cactusSpawn () {
		Instantiate (cactusPick (), new Vector3 (Random.Range (-1900, -1140), 50, 1800), Quaternion.identity);
		Instantiate (cactusPick (), new Vector3 (Random.Range (-1140, -380), 50, 1800), Quaternion.identity);
		Instantiate (cactusPick (), new Vector3 (Random.Range (-380, 380), 50, 1800), Quaternion.identity);
		Instantiate (cactusPick (), new Vector3 (Random.Range (380, 1140), 50, 1800), Quaternion.identity);
		Instantiate (cactusPick (), new Vector3 (Random.Range (1140, 1900), 50, 1800), Quaternion.identity);

		Instantiate (barrel, new Vector3 (Random.Range (-1900, -700), -40, 1050), Quaternion.identity);
		Instantiate (barrel, new Vector3 (Random.Range (-600, 600), -40, 1050), Quaternion.identity);
		Instantiate (barrel, new Vector3 (Random.Range (700, 1900), -40, 1050), Quaternion.identity);
	}

	/// <summary>
	/// The int overload returns 1, 2 or 3 with equal chance, so each cactus prefab is picked one
	/// time in three.
	/// </summary>
	public GameObject cactusPick () {
		float x = Random.Range (1, 4);

		if (x == 1) {
			return cactus1;
		} else if (x == 2) {
			return cactus2;
		} else {
			return cactus3;
		}
	}
}
