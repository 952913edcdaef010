using UnityEngine;

/// <summary>
/// A projectile that deals damage only when it is within 0.1 units of its target point and has
/// touched an enemy trigger.
/// </summary>
public class EagleBattle_BulletAttack : MonoBehaviour {

	public string teamName;
	public GameObject hitEffect;
	private Vector3 targetPos;
	private Collider colEnemy; // collider for check !=
	
	private void FixedUpdate()
	{
		// Both conditions are needed: touching an enemy anywhere along the path does not count
		// until the bullet reaches the target point.
		if( Vector3.Distance(transform.position, targetPos) < 0.1f && colEnemy != null ) // hit
		{
			if( colEnemy.tag == "Enemy" || colEnemy.tag == "WaitEnemy" ) // hit enemy
			{
				// A "WaitEnemy" hit plays the effect and removes the bullet but deals no damage.
				if( colEnemy.tag == "Enemy" )
				{
					colEnemy.gameObject.SendMessage("GetHitFromTeam", teamName); // get damage
				}
				
				Destroy(Instantiate(hitEffect, transform.position, hitEffect.transform.rotation), 1.3f);
				colEnemy = null; // a second fixed step before the frame's destroy hits nothing
				Destroy(gameObject); // remove this
			}
		}
	}
	
	/// <summary>
	/// Called by name through SendMessage from EagleBattle_AttackPoint.
	/// </summary>
	void SetTarget(Vector3 target)
	{
		targetPos = target;
	}

	private void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Enemy" || col.tag == "WaitEnemy")
		{
			// Only the most recent enemy collider is kept.
			colEnemy = col;
		}
	}
}
