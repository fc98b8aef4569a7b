// Replaces the shooter kit's AS_BulletHiter, written from its callers: what a bullet can hit.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour {
	// The target's root, which may hold its Status.
	public GameObject RootObject;

	// Ends the bullet.
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) {
		Destroy(bullet.gameObject);
	}

	// Plays the hitter's sound; the stand-in engine has no place for a sound, so the point only names it.
	public void AddAudio(Vector3 point) {
		if (audio) {
			audio.Play();
		}
	}
}
