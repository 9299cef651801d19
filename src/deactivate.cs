/*
 * Closes this object on mouse release or Escape, first sending reset to the abtn_hellp object.
 */
using UnityEngine;

[System.Serializable]
public class deactivate : MonoBehaviour {

	public virtual void OnMouseUp() {
		GameObject.Find("abtn_hellp").SendMessage("reset");
		gameObject.active = false;
	}
	
	public virtual void Update() {
		// Escape repeats the mouse-release close.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			GameObject.Find("abtn_hellp").SendMessage("reset");
			gameObject.active = false;
		}
	}
	
	public virtual void Main() {
	}
}
