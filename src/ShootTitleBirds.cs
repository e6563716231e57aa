/*
 * Empty behaviour: its start and per-frame hooks do nothing.
 */
using UnityEngine;

public class ShootTitleBirds : MonoBehaviour {
	void Start () {
	
	}
	

	void Update () {

	}
}
