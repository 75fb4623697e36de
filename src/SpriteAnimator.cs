using UnityEngine;

public class SpriteAnimator : MonoBehaviour {
  
	public int index;
    public int uvAnimationTileX = 24; //Here you can place the number of columns of your sheet. 
    public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet.
    public float framesPerSecond = 10f; //Set the speed of the animation.
	public int dir = 1;
	public int standIndex = 2;

	void Update () {
	if (Input.GetAxis("Horizontal") > 0) {
			dir = 1;
		} else if (Input.GetAxis("Horizontal") < 0) {
			dir = -1;
		} 
			// With dir at -1, index and uIndex go negative (C# % keeps the sign), and the negative
			// size.x mirrors the frame. At 10 fps and 1.25 s facing right, frame 12 shows at u
			// offset 0.5.
			index = (int) (Time.time * dir* framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);
		Vector2 size = new Vector2(dir*1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		int uIndex = index % uvAnimationTileX;
		float vIndex = index / uvAnimationTileX;
		
		// With no horizontal input the standIndex column is shown, while dir keeps the last
		// facing.
		if (Input.GetAxis("Horizontal")== 0)
			uIndex = standIndex;
		
		Vector2 offset = new Vector2 (uIndex * size.x, (1.0f - size.y) - vIndex*(size.y));
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
	
	}
}
