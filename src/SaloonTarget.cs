/*
 * When shot while LeftDoor.canHit holds, adds 10 points, spawns a score pop above itself, plays a
 * hit sound, counts hitRecord[6] and spins itself.
 */
using UnityEngine;
using System.IO.Ports;

public class SaloonTarget : MonoBehaviour
{
	public GameObject scorePop;

	public GameObject soundManager;

	// Use this for initialization
	void Start () 
	{
		// Raised so the large hit torque can spin it past Unity's default cap.
		GetComponent<Rigidbody> ().maxAngularVelocity = 1000000;
		soundManager = GameObject.Find ("Sound Manager");
	}

	public void getHit()
	{
		if (LeftDoor.canHit == true) {
			

			Score.addPoints (10);
			Vector3 scorePopPos = new Vector3 (this.gameObject.transform.position.x, this.gameObject.transform.position.y + 50, 0);

			Instantiate (scorePop, scorePopPos, Quaternion.identity);
			soundManager.GetComponent<SoundManager>().playDiskHit();
			DataStats.hitRecord [6]++;
			GetComponent<Rigidbody> ().AddTorque (100000, 0, 0);
		}
	}
				
}
