/*
 * Spawns a projectile toward targetPoint once Attack's delay passes. Range mode launches the
 * bullet prefab from this transform on an arc at initialAngle degrees, and near mode spawns it at
 * the target. Both send it the target position through SetTarget and destroy it after 2 seconds.
 */
using UnityEngine;

public class EagleBattle_AttackPoint : MonoBehaviour {

	public float initialAngle;

	// Projectile Target
	public GameObject targetPoint;

	// First Position Bullet
	public GameObject startPoint;
	
	public GameObject bullet;
	
	public bool isRangeAttack;

	private bool isAttack;
	
	private float nowTimeDelay;
	
	void Update ()
	{
		
	}
	
	public void Attack(float delay)
	{
		if(isRangeAttack)
		{
			Invoke("RangeAttack", delay);
		}
		else
		{
			Invoke("NearAttack", delay);
		}
	}
	
	private void RangeAttack()
	{
		GameObject bullet_new = (GameObject) Instantiate (bullet, transform.position, transform.rotation);

		Rigidbody bulletRigidbody = bullet_new.GetComponent<Rigidbody>();
        
        Vector3 target = targetPoint.transform.position;
        float gravity = Physics.gravity.magnitude;
        float theta = initialAngle * Mathf.Deg2Rad;
        
        Vector3 to = new Vector3(target.x, 0, target.z);
        Vector3 from = new Vector3(bullet_new.transform.position.x, 0, bullet_new.transform.position.z);
        float distance = Vector3.Distance(to, from);
        float height = bullet_new.transform.position.y - target.y;
        
        // The speed for a fixed angle θ that lands the arc at horizontal distance d, with h =
        // start height minus target height; d·tanθ + h must be positive. For θ = 45°, g = 9.81, d
        // = 10 and h = 0, this gives sqrt(49.05)/0.7071 ≈ 9.9.
        float velocity = 1/Mathf.Cos(theta) * Mathf.Sqrt(0.5f * gravity * Mathf.Pow(distance, 2) / (distance * Mathf.Tan(theta) + height));
        
        Vector3 v1 = new Vector3(0, velocity * Mathf.Sin(theta), velocity * Mathf.Cos(theta));
        float angle = Vector3.Angle(Vector3.forward, to - from);
        Vector3 cross = Vector3.Cross(Vector3.forward, to - from);
        
        // Vector3.Angle is unsigned, so the sign comes from the cross product: a negative y means
        // the target lies left of world forward.
        if (cross.y < 0) angle = -angle;
        Vector3 v2 = Quaternion.AngleAxis(angle, Vector3.up) * v1;
        
        bulletRigidbody.velocity = v2;
		
		// Send message for some effect when attack
		bullet_new.SendMessage ("SetTarget", targetPoint.transform.position);
		
		Destroy (bullet_new, 2f);
	}
	
	private void NearAttack()
	{
		GameObject bullet_new = (GameObject) Instantiate (bullet, targetPoint.transform.position, bullet.transform.rotation);
		
		// Send message for some effect when attack
		bullet_new.SendMessage ("SetTarget", targetPoint.transform.position);
		
		Destroy (bullet_new, 2f);
	}
}
