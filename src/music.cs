/*
 * Starts or stops this object's audio at startup by the saved sound preference.
 */
using UnityEngine;

[System.Serializable]
public class music : MonoBehaviour {

	public virtual void Start() {
		musiconoff();
	}
	
	public virtual void Update() {
	}
	
	public virtual void musiconoff() {
		// Only 1 plays; a missing key gives 0.
		if(PlayerPrefs.GetInt("sound") == 1)
			audio.Play();
		else 
			audio.Stop();
	}
	
	public virtual void pauseMusic() {
		audio.Pause();
	}
	
	public virtual void Main() {
	}
}
