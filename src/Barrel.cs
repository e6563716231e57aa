using UnityEngine;

/// <summary>
/// Takes hits like a cactus, with the barrel sound.
/// </summary>
public class Barrel : Cactus {

	public override void playHit() {
		soundManager.GetComponent<SoundManager>().playBarrelHit();
	}
}
