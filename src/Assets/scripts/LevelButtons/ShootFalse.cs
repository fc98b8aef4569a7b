/*
 * Keeps the child RAIN AI's FirstShoot memory false until Gun.FirstFire is set, then sets it true
 * every frame.
 */
using UnityEngine;

public class ShootFalse : MonoBehaviour {

	RAIN.Core.AIRig agent;


	void Start () {
		agent = GetComponentInChildren<RAIN.Core.AIRig>();
		agent.AI.WorkingMemory.SetItem<bool>("FirstShoot", false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Gun.FirstFire) {
			agent.AI.WorkingMemory.SetItem<bool>("FirstShoot", true);
		}
	}
}
