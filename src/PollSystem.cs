using UnityEngine;

//the poll's question and answers are all kept here and shown by PollingText
public class PollSystem {

	public static string question = "what should we add next?";
	public static string response1 = "a new stage";
	public static string response2 = "more targets";
	public static string response3 = "more birds";
	public static string response4 = "a longer round";
}
