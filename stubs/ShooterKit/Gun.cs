// Replaces the shooter kit's Gun, written from its callers. It sits on the camera object, so it
// shoots where the view looks.
using UnityEngine;

public class Gun : MonoBehaviour {
	public static int fireCount;
	public static bool FirstFire;
	public int Damage = 10;
	public float HitForce = 100f;

	// Cleared when a level starts.
	void Awake() {
		fireCount = 0;
		FirstFire = false;
	}

	public void Shoot() {
		fireCount++;
		FirstFire = true;
		AS_Bullet bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
		bullet.transform.position = transform.position;
		bullet.transform.eulerAngles = transform.eulerAngles;
		bullet.Damage = Damage;
		bullet.HitForce = HitForce;
	}
}
