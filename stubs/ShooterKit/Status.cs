// Replaces the shooter kit's Status, written from its callers: a target's hit points.
using UnityEngine;

public class Status : MonoBehaviour {
	public int hp = 100;

	public void ApplyDamage(int damage, Vector3 force, int part) {
		hp -= damage;
	}
}
