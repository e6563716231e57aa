/*
 * Turns touches into shots: each frame, every touch that begins while the game is not paused is
 * counted as a shot during the round, cast as a ray from the main camera, and, if the round is on,
 * routed by the hit collider's tag to that target's getHit or to the miss sound. Start clears the
 * shot count.
 */
using UnityEngine;
using System.IO.Ports;

public class Shooter : MonoBehaviour
{
	void Start () 
	{
		DataStats.shots = 0;
	}

	void Update () 
	{
		foreach (Touch touch in Input.touches) 
		{
			// Only the Began phase counts, so a held or moving finger fires once.
			if (touch.phase == TouchPhase.Began && RoundManager.pause == false) 
			{
				// Each touch that begins during the round is a shot.
				if (RoundManager.gameOn) { DataStats.shots++; }
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit rayHit;

				// A ray that reaches nothing within 20000 units does nothing, not even the miss
				// sound, which plays only when the Background collider is hit.
				if (Physics.Raycast(ray, out rayHit, 20000.0f) && RoundManager.gameOn == true) 
				{
					// Plain disk tags go to DiskBehavior, the A variants to StandUpBehavior and
					// the B variants to RotateDiskBehavior.
					if (rayHit.collider.tag == "100Disk" ||  rayHit.collider.tag == "200Disk" || rayHit.collider.tag == "300Disk" ||
						rayHit.collider.tag == "500Disk" || rayHit.collider.tag == "1000Disk" || rayHit.collider.tag == "-500Disk")
					{
						rayHit.collider.gameObject.GetComponent<DiskBehavior> ().getHit ();
					}
					if (rayHit.collider.tag == "100DiskA" ||  rayHit.collider.tag == "200DiskA" || rayHit.collider.tag == "300DiskA" ||
						rayHit.collider.tag == "500DiskA" || rayHit.collider.tag == "1000DiskA" || rayHit.collider.tag == "-500DiskA")
					{
						rayHit.collider.gameObject.GetComponent<StandUpBehavior> ().getHit ();
					}
					if (rayHit.collider.tag == "100DiskB" ||  rayHit.collider.tag == "200DiskB" || rayHit.collider.tag == "300DiskB" ||
						rayHit.collider.tag == "500DiskB" || rayHit.collider.tag == "1000DiskB" || rayHit.collider.tag == "-500DiskB")
					{
						rayHit.collider.gameObject.GetComponent<RotateDiskBehavior> ().getHit ();
					} 
					else if (rayHit.collider.tag == "BirdTarget") 
					{
						rayHit.collider.gameObject.GetComponent<BirdTarget> ().getHit();
					}
					if (rayHit.collider.tag == "Tumbleweed") 
					{	
						rayHit.collider.gameObject.GetComponent<Tumbleweed> ().getHit ();
					}
					if (rayHit.collider.tag == "Tumbleweed2") 
					{
						rayHit.collider.gameObject.GetComponent<Tumbleweed2> ().getHit ();
					}
					if (rayHit.collider.tag == "Watertarget") 
					{
						rayHit.collider.gameObject.GetComponent<WaterTowerDisk> ().getHit ();
					}
					if (rayHit.collider.tag == "Watertarget2") 
					{
						rayHit.collider.gameObject.GetComponent<WaterTowerTarget2> ().getHit ();
					}
					if (rayHit.collider.tag == "Saloontarget") 
					{
						rayHit.collider.gameObject.GetComponent<SaloonTarget> ().getHit ();
					}
					if (rayHit.collider.tag == "Cactus") 
					{
						rayHit.collider.gameObject.GetComponent<Cactus> ().getHit ();
					}
					if (rayHit.collider.tag == "Barrel") 
					{
						rayHit.collider.gameObject.GetComponent<Barrel> ().getHit ();
					}
					if (rayHit.collider.tag == "Background") 
					{
						// Looks up the Sound Manager object by name on every miss.
						GameObject.Find ("Sound Manager").GetComponent<SoundManager> ().playMiss ();
					}
				}
			}
		}
	}
}
