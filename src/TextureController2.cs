/*
 * Opens the privacy policy page when this object is clicked.
 */
using UnityEngine;

public class TextureController2 : MonoBehaviour {
	void OnMouseDown(){
		Application.OpenURL ("https://studio.example/privacy-policy/");
	}
}
