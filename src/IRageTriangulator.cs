/*
 * Declares one method that maps a Vector2 array to an int array.
 */
using UnityEngine;

public interface IRageTriangulator {
	int[] Triangulate (Vector2[] verts);
}
