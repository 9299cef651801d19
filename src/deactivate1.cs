/*
 * Attaches to a game object but does nothing; every method is empty.
 */
using UnityEngine;

[System.Serializable]
public class deactivate1 : MonoBehaviour {

	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	
	public virtual void Main() {
	}
}
