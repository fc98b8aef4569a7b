/*
 * Bullet hit on a head collider: it applies triple damage with hit type 2, plays impact audio,
 * then runs the base handler.
 */
using UnityEngine;

public class Hit_Head : AS_BulletHiter
{
	
	public override void OnHit(RaycastHit hit,AS_Bullet bullet)
	{
			
		if(RootObject.GetComponent<Status>())
				RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage*3,bullet.transform.forward * bullet.HitForce,2);
		
		
		
		AddAudio(hit.point);
		
		base.OnHit(hit,bullet);
		
	}
}
