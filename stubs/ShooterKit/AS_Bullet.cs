// Replaces the shooter kit's AS_Bullet, written from its callers: when it starts it casts its ray,
// and what it meets is hit.
using UnityEngine;

public class AS_Bullet : MonoBehaviour {
	public int Damage;
	public float HitForce;

	void Start() {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit)) {
			AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
			if (hiter) {
				hiter.OnHit(hit, this);
				return;
			}
		}
		Destroy(gameObject);
	}
}
