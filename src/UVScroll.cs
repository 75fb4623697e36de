using UnityEngine;

public class UVScroll : MonoBehaviour {

	public float scrollSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 offset = renderer.material.mainTextureOffset;

		// Subtracting per second keeps speed frame-rate independent; negative speed reverses
		// direction.
		offset.y -= Time.deltaTime * scrollSpeed;
		renderer.material.mainTextureOffset = offset;
	}
}
