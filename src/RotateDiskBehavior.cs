using UnityEngine;

/// <summary>
/// A disk that keeps turning in place, tagged 100DiskB to -500DiskB; it is hit like the train's disks.
/// </summary>
public class RotateDiskBehavior : DiskBehavior {

	public float turnSpeed = 90;

	void Update () {
		gameObject.transform.Rotate (0, 0, turnSpeed * Time.deltaTime);
	}
}
