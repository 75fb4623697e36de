/*
 * Draws a gift shop page of invisible, skin-styled buttons. Tapping the upper area plays a glass
 * tap and opens GiftShop4info. The bottom corner squares go to GiftShop3 and GiftShop, and the
 * wide bottom centre button goes to menuCollection.
 */
using UnityEngine;

public class GiftShop4 : MonoBehaviour
{
		public GUISkin skin;
		public AudioClip ButtonSound, GlassTap;
		/// <summary>
		/// Sizes are set once when the component is created, and the int fields use integer
		/// division; on a 1080-high screen the corner squares are 120 by 120.
		/// </summary>
		private float buttonWidth = Screen.width / 1.5f;
		private int buttonHeight = Screen.height / 8;
		private int buttonWidth2 = Screen.height / 9;
		private int buttonHeight2 = Screen.height / 9;

		// Use this for initialization
		void Start ()
		{

		}
	
		void OnGUI ()
		{
				GUI.skin = skin;
				// The height is Screen.height / 1.2, so the button stops above the bottom row of
				// buttons.
				if (GUI.Button (new Rect (0f, 0f, Screen.width, (Screen.height) / 1.2f), string.Empty)) {
						SoundManager.PlaySimple (GlassTap);
						Application.LoadLevel ("GiftShop4info");
				}


				if (GUI.Button (new Rect (Screen.width / 10 - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty)) {
						SoundManager.PlaySimple (ButtonSound);
						Application.LoadLevel ("GiftShop3");
				}

				if (GUI.Button (new Rect (Screen.width / 1.1f - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty)) {
						SoundManager.PlaySimple (ButtonSound);
						Application.LoadLevel ("GiftShop");
				}
		
				if (GUI.Button (new Rect (Screen.width / 2 - buttonWidth / 2, Screen.height / 1.08f - buttonHeight / 2, buttonWidth, buttonHeight), string.Empty)) {
						SoundManager.PlaySimple (ButtonSound);
						Application.LoadLevel ("menuCollection");
				}
		}
}
