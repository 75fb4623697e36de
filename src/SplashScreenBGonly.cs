/*
 * Draws one texture on every GUI pass, centred at its own pixel size or stretched to the screen;
 * Start computes the rectangle once.
 */
using UnityEngine;

public class SplashScreenBGonly : MonoBehaviour {

	public Texture2D splashLogo;
	public  enum LogoPositioning{
		Centered,
		Stretched
	}
	public LogoPositioning logoPositioning;
	public int guiDepth=1;
	private Rect splashLogoPos=new Rect();
	void Start(){
	if (logoPositioning == LogoPositioning.Centered) {
			// A 1920-wide screen and a 400-wide logo give x = 960 - 200 = 760.
			splashLogoPos.x=Screen.width*0.5f-splashLogo.width*0.5f;
			splashLogoPos.y=Screen.height*0.5f-splashLogo.height*0.5f;
			splashLogoPos.width=splashLogo.width;
			splashLogoPos.height=splashLogo.height;
		} else {
			splashLogoPos.x=0;
			splashLogoPos.y=0;
			splashLogoPos.width=Screen.width;
			splashLogoPos.height=Screen.height;
		}

	}
		void OnGUI () {
		GUI.DrawTexture(splashLogoPos,splashLogo);

		
	}
}
