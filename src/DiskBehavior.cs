using UnityEngine;

/// <summary>
/// A disk on the train. The first hit scores by the tag, 100Disk to -500Disk, and the disk is destroyed.
/// </summary>
public class DiskBehavior : MonoBehaviour {

	public GameObject scorePop;

	public GameObject soundManager;

	public bool hit;

	// Slot order as in DataStats.hitRecord.
	private static string[] tags = { "-500Disk", "100Disk", "200Disk", "300Disk", "500Disk", "1000Disk" };
	private static float[] points = { -500, 100, 200, 300, 500, 1000 };

	void Start () {
		hit = false;
		soundManager = GameObject.Find ("Sound Manager");
	}

	public void getHit() {
		if (hit == false) {
			hit = true;
			// The B disks score the same as the plain ones.
			int slot = System.Array.IndexOf (tags, gameObject.tag.TrimEnd ('B'));
			Score.addPoints (points [slot]);
			DataStats.hitRecord [slot]++;
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 50, 0);
			Instantiate (scorePop, pos, Quaternion.identity);
			if (slot == 0) {
				soundManager.GetComponent<SoundManager>().playNegative();
			} else {
				soundManager.GetComponent<SoundManager>().playDiskHit();
			}
			Destroy (gameObject);
		}
	}
}
