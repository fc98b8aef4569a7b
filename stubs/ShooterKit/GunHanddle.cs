// Replaces the shooter kit's GunHanddle, written from its callers: the player's hold on the gun and
// the camera below it.
using UnityEngine;

public class GunHanddle : MonoBehaviour {
	float normalFieldOfView, zoomedFieldOfView = 40f;
	bool zoomed;

	public void Shoot() {
		GetComponentInChildren<Gun>().Shoot();
	}

	// Switches between the normal and the zoomed view.
	public void Zoom() {
		Camera view = GetComponentInChildren<Camera>();
		if (!zoomed) {
			normalFieldOfView = view.fieldOfView;
		}
		zoomed = !zoomed;
		view.fieldOfView = zoomed ? zoomedFieldOfView : normalFieldOfView;
	}

	public void ZoomAdjust(float fieldOfView) {
		zoomedFieldOfView = fieldOfView;
		if (zoomed) {
			GetComponentInChildren<Camera>().fieldOfView = fieldOfView;
		}
	}
}
