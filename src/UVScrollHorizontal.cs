using UnityEngine;

public class UVScrollHorizontal : MonoBehaviour 
{
	public float scrollSpeed;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector2 offset = renderer.material.mainTextureOffset;

		// Scrolls per second rather than per frame; negative reverses direction.
		offset.x -= Time.deltaTime * scrollSpeed;
		renderer.material.mainTextureOffset = offset;
	}
}
