using UnityEngine;
using UnityEngine.UI;

public class AudioSettings : MonoBehaviour {

	public Slider masterVolume;
	public Slider musicVolume;
	public Slider soundVolume;

	public AudioSource musicObject;
	public AudioSource soundObject;

	// Use this for initialization
	void Start () {
		// A missing key defaults to full volume.
		masterVolume.normalizedValue = PlayerPrefs.GetFloat ("Master Volume", 1f);
		musicVolume.normalizedValue = PlayerPrefs.GetFloat ("Music Volume", 1f);
		soundVolume.normalizedValue = PlayerPrefs.GetFloat ("Sound Volume", 1f);

		soundObject = GameObject.Find ("Sound Manager").GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () {

		// The lookups run every frame and throw if either manager object is absent.
		soundObject = GameObject.Find ("Sound Manager").GetComponent<AudioSource>();
		musicObject = GameObject.Find ("Music Manager").GetComponent<AudioSource>();
		
		
		//This allows the user to hear the sound change in the options menu
		AudioListener.volume = masterVolume.normalizedValue;
		PlayerPrefs.SetFloat ("Master Volume",(masterVolume.normalizedValue));

		// The new slider value is saved before the source gets it, so a change is heard at once.
		PlayerPrefs.SetFloat("Music Volume", musicVolume.normalizedValue);
		musicObject.volume = PlayerPrefs.GetFloat ("Music Volume");

		PlayerPrefs.SetFloat ("Sound Volume", soundVolume.normalizedValue);
		soundObject.volume = PlayerPrefs.GetFloat ("Sound Volume");
		
	}

	/// <summary>
	/// Update already saves every frame, so this only repeats those writes.
	/// </summary>
	public void OnApply(){
		PlayerPrefs.SetFloat ("Master Volume", masterVolume.normalizedValue);
		PlayerPrefs.SetFloat ("Music Volume", musicVolume.normalizedValue);
		PlayerPrefs.SetFloat ("Sound Volume", soundVolume.normalizedValue);
	}
}
