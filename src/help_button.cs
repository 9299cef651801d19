using UnityEngine;

/// <summary>
/// The help button "abtn_hellp": a click opens the help panel; deactivate sends reset when it closes.
/// </summary>
[System.Serializable]
public class help_button : MonoBehaviour {

	public Texture2D normal_texture;
	
	public Texture2D selected_texture;
	
	public GameObject help_panel;
	
	public virtual void OnMouseUp() {
		help_panel.active = true;
		guiTexture.texture = selected_texture;
	}
	
	public virtual void reset() {
		guiTexture.texture = normal_texture;
	}
}
