using UnityEngine;

/// <summary>
/// Lets the player pull this object with the finger: while it is dragged it follows the pointer on
/// x and y and keeps its z. The colliders destroy this script once a part or pole reaches its
/// place, so it can no longer be pulled away.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
