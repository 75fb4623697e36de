/*
 * Start computes a single rectangle for the logo, centred at its native size or filling the
 * screen, and OnGUI draws the texture into it every GUI pass.
 */
using UnityEngine;

public class SplashScreenTest : MonoBehaviour {

	[Space(5.0f)]
	public int guiDepth=0;
	public Texture2D splashLogo;
	public enum LogoPositioning
	{
		Centered,
		Stretched
	}
	public LogoPositioning logoPositioning;
	private Rect splashLogoPos=new Rect();
	// Use this for initialization
	void Start () {
		if(logoPositioning==LogoPositioning.Centered)
		{
			splashLogoPos.x=Screen.width*0.5f-splashLogo.width*0.5f;
			// A 1080-high screen and a 200-high logo give y = 540 - 100 = 440.
			splashLogoPos.y=Screen.height*0.5f-splashLogo.height*0.5f;
			splashLogoPos.width=splashLogo.width;
			splashLogoPos.height=splashLogo.height;
		}
		else{
			splashLogoPos.x=0;
			splashLogoPos.y=0;
			splashLogoPos.width=Screen.width;
			splashLogoPos.height=Screen.height;
		}
	}




	void OnGUI()
	{
		GUI.DrawTexture(splashLogoPos,splashLogo);
	
	}

	
}
