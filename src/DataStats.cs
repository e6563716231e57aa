using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

//keeps the round's counts for the round end analytics
public class DataStats {

	//slots are -500, 100, 200, 300, 500, 1000
	public static int[] spawnRecord = new int[6];

	//0-5 as spawnRecord, 6 water tower and saloon, 7 cactus and barrel, 8 bird, 9 tumbleweeds
	public static int[] hitRecord = new int[10];

	public static int shots;

	private static string[] spawnNames = { "-500", "100", "200", "300", "500", "1000" };

	private static string[] hitNames = { "-500", "100", "200", "300", "500", "1000", "Water Tower and Saloon", "Cactus and Barrel", "Bird", "Tumbleweed" };

	//the score, the shots and how many of each target came up
	public static void roundEnd(string stageName, float score)
	{
		Dictionary<string, object> eventParameters = new Dictionary<string, object>();
		eventParameters.Add("Stage", stageName);
		eventParameters.Add("Score", score);
		eventParameters.Add("Shots", shots);
		for (int i = 0; i < 6; i++) {
			eventParameters.Add(spawnNames[i] + " Spawned", spawnRecord[i]);
		}
		Analytics.CustomEvent("Round End", eventParameters);
	}

	//how often each kind of target was hit
	public static void roundEnd2(string stageName, float score)
	{
		Dictionary<string, object> eventParameters = new Dictionary<string, object>();
		eventParameters.Add("Stage", stageName);
		for (int i = 0; i < 10; i++) {
			eventParameters.Add(hitNames[i] + " Hits", hitRecord[i]);
		}
		Analytics.CustomEvent("Round End Hits", eventParameters);
	}
}
