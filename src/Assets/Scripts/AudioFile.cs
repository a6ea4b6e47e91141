using UnityEngine;

/// <summary>
/// Replays the clip every time it stops, so the music repeats endlessly.
/// </summary>
public class AudioFile : MonoBehaviour {
	//create AudioSource Reference
	//create AudioClip Reference
	public AudioSource MusicSource;
	public AudioClip MusicClip;
	
	// Use this for initialization
	void Start () {
		MusicSource.clip = MusicClip;
	}
	
	// Update is called once per frame
	void Update () {
		if (!MusicSource.isPlaying) {
			MusicSource.Play ();
		}
	}
}
