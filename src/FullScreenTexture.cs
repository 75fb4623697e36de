using UnityEngine;

public class FullScreenTexture : MonoBehaviour {
    public Texture aTexture;
    public int guiDepth=0;

    /***
     * This script can be placed on any Scene to make
     * a full screen texture, such as a background image.
     * */

	void OnGUI () {
		//check to see if a texture is assigned
		if (!aTexture){  
			// Logged on every GUI event while no texture is assigned, so the message repeats until
			// one is set.
			Debug.LogError("Assign a Texture in the inspector.");
			return;
		}
		//draw the texture to fit the entire screen area
		GUI.DrawTexture (new Rect(0,0,Screen.width, Screen.height),aTexture, ScaleMode.StretchToFill, /*alphablend*/ true);
	}
	}
