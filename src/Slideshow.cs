using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class Slideshow : MonoBehaviour {
	int currentSlide=0;
	public Texture2D[] slides = new Texture2D[1];
	public float changeTime = 10;
	/// <summary>
	/// Starting at 1 brings the first change about one second early, e.g. after 9 seconds with
	/// changeTime 10.
	/// </summary>
	float timeSinceLast = 1;

	void Start () {
		//Reset the position to avoid GUITexture bug
		transform.position = Vector3.zero;
		// With zero scale, pixelInset alone sets the on-screen size.
		transform.localScale = Vector3.zero;
		//Apply the first texture and set the new size
		guiTexture.texture = slides[currentSlide];
		guiTexture.pixelInset = new Rect (0,0,Screen.width,Screen.height);
		currentSlide++;
	}
	
	void Update () {
		//If the change time is smaller then the time that we are showing the image
		//we need to update the texture.
		if(timeSinceLast > changeTime && currentSlide < slides.Length) {
			//Next image
			guiTexture.texture = slides[currentSlide];
			guiTexture.pixelInset = new Rect (0,0,Screen.width,Screen.height);
			//reset the time pass
			timeSinceLast = 0;
			currentSlide++;
		}
		
		//If we reached the length of the slides we need to reset to the first image.
		if(currentSlide == slides.Length)
			currentSlide=0;
		
		//Update the time
		timeSinceLast += Time.deltaTime;
	}
}
