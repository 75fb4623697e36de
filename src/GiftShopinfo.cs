/*
 * Shows one full-screen info page; a tap anywhere plays the glass tap sound and returns to the
 * GiftShop scene.
 */
using UnityEngine;

public class GiftShopinfo : MonoBehaviour {
	
	public GUISkin skin;
	public AudioClip GlassTap;
	private float buttonWidth = Screen.width / 1.5f;
	private int buttonHeight = Screen.height / 10;
	private int buttonWidth2 = Screen.height / 9;
	private int buttonHeight2 = Screen.height / 9;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI ()
	{
		GUI.skin = skin;
		// The button has no text, so the skin alone supplies its look.
		if (GUI.Button(new Rect(0f, 0f , Screen.width , Screen.height), string.Empty))
		{
			SoundManager.PlaySimple(GlassTap);
			Application.LoadLevel("GiftShop");
		}
	}
}
