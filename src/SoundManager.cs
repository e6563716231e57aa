/*
 * Plays game sound effects as one-shots through the AudioSource on the same object, so overlapping
 * calls mix instead of cutting each other off. The miss, bird and barrel sounds pick one of
 * several clips at random each call.
 */
using UnityEngine;
using System.IO.Ports;

public class SoundManager : MonoBehaviour
{
	public AudioClip barrelHit;
	public AudioClip barrelHit2;
	public AudioClip cactusHit;
	public AudioClip hitTarget1;
	public AudioClip menuAffirm;
	public AudioClip missShotRicochet;
	public AudioClip missShotHigh;
	public AudioClip missShotLow;
	public AudioClip negativeResponse;
	public AudioClip shotBirdHigh;
	public AudioClip shotBirdLow;
	public AudioClip shotHawk;
	public AudioClip tumbleWeedHit;

	public void playDiskHit()
	{
		GetComponent<AudioSource>().PlayOneShot (hitTarget1, 1);
	}

	public void playMiss()
	{
		int missClips;

		// The integer Random.Range excludes its upper bound, so this yields 1, 2 or 3, and each of
		// the three miss clips is equally likely.
		missClips = Random.Range (1, 4);

		if (missClips == 1) 
		{
			GetComponent<AudioSource>().PlayOneShot (missShotRicochet, 1);
		}

		if (missClips == 2) 
		{
			GetComponent<AudioSource>().PlayOneShot (missShotHigh, 1);
		}
			
		if (missClips == 3) 
		{
			GetComponent<AudioSource>().PlayOneShot (missShotLow, 1);
		}
	}

	public void playBirdHit()
	{
		int birdHitClips;

		// Yields 1 or 2, choosing either bird clip with even odds.
		birdHitClips = Random.Range (1, 3);

		if (birdHitClips == 1) 
		{
			GetComponent<AudioSource>().PlayOneShot (shotBirdHigh, 1);
		}

		if (birdHitClips == 2) 
		{
			GetComponent<AudioSource>().PlayOneShot (shotBirdLow, 1);
		}
	}
	public void titleBirdHit()
	{
		GetComponent<AudioSource>().PlayOneShot (shotHawk, 1);
	}

	public void gunShot()
	{
		// Despite its name, plays the menuAffirm clip; the round's pause, restart and high score
		// buttons call it.
		GetComponent<AudioSource>().PlayOneShot (menuAffirm, 1);
	}

	public void playNegative()
	{
		GetComponent<AudioSource>().PlayOneShot (negativeResponse, 1);
	}

	public void playCactusHit()
	{
		GetComponent<AudioSource>().PlayOneShot (cactusHit, 1);
	}

	public void playBarrelHit()
	{
		int barrelHitClips;

		// Same 1-or-2 pick between the two barrel clips.
		barrelHitClips = Random.Range (1, 3);

		if (barrelHitClips == 1) 
		{
			GetComponent<AudioSource>().PlayOneShot (barrelHit, 1);
		}
			
		if (barrelHitClips == 2) 
		{
			GetComponent<AudioSource>().PlayOneShot (barrelHit2, 1);
		}
	}

	public void playTumbleHit()
	{
		GetComponent<AudioSource>().PlayOneShot (tumbleWeedHit, 1);
	}
}
