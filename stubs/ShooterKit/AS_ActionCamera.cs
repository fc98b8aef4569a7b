// Replaces the shooter kit's AS_ActionCamera, written from its callers: while enabled, the mouse
// turns the view.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour {
	void Update() {
		transform.eulerAngles += new Vector3(-Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse X"), 0);
	}
}
