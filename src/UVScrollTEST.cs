using UnityEngine;

public class UVScrollTEST : MonoBehaviour {

	public float scrollSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 offset = renderer.material.mainTextureOffset;

		// Vector2 is a copy, so the change needs assigning back.
		offset.y -= Time.deltaTime * scrollSpeed;
		renderer.material.mainTextureOffset = offset;
	}
}
