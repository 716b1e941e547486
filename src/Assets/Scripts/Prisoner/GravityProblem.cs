/*
 * Adds extra downward speed to the rigidbody every rendered frame, and on every physics step moves
 * four wheel visuals to match their wheel colliders. Update lowers the vertical velocity by
 * BONUS_GRAV scaled by frame time. FixedUpdate calls wheelPossision, which casts a ray down from
 * each collider and places the matching transform either at the ground contact or at full
 * suspension drop.
 */
using UnityEngine;

public class GravityProblem : MonoBehaviour 
{
	public WheelCollider FrontLeftWheel,FrontRightWheel, RearLeftWheel,RearRightWheel;
	public Transform FL,FR,RL,RR;
	/// <summary>
	/// Extra downward velocity per second. At 50 with a 0.02 s frame, the y velocity drops by 1
	/// each frame.
	/// </summary>
	private float BONUS_GRAV=50f;

	void Update()
	{

		// Vector3 is a struct, so the velocity is copied, changed and assigned back; changing the
		// copy alone would do nothing.
		Vector3 vel=rigidbody.velocity;
		vel.y-=BONUS_GRAV*Time.deltaTime;
		rigidbody.velocity=vel;

	}
	void FixedUpdate()
	{
		wheelPossision();

	}

	public void wheelPossision()
	{

		RaycastHit hit;
		Vector3 wheelPosition;

		// The ray reaches radius plus suspensionDistance, so it hits only when the ground is
		// within the wheel's full reach. On a hit, the wheel centre sits one radius above the
		// contact point along the collider's up axis.
		if (Physics.Raycast (FrontLeftWheel.transform.position, -FrontLeftWheel.transform.up, out hit, FrontLeftWheel.radius +FrontLeftWheel.suspensionDistance)) 
		{
			wheelPosition=hit.point + FrontLeftWheel.transform.up * FrontLeftWheel.radius;
		}
		else
		{
			// With no ground in reach, the wheel is drawn hanging at full suspension extension
			// below the collider.
			wheelPosition=FrontLeftWheel.transform.position - FrontLeftWheel.transform.up *FrontLeftWheel.suspensionDistance;
		}
		FL.transform.position = wheelPosition;
	
		if (Physics.Raycast (RearLeftWheel.transform.position, -RearLeftWheel.transform.up, out hit, RearLeftWheel.radius +RearLeftWheel.suspensionDistance)) 
		{
			wheelPosition=hit.point + RearLeftWheel.transform.up * RearLeftWheel.radius;
		}
		else
		{
			wheelPosition=RearLeftWheel.transform.position - RearLeftWheel.transform.up *RearLeftWheel.suspensionDistance;
		}
		RL.transform.position = wheelPosition;

		if (Physics.Raycast (FrontRightWheel.transform.position, -FrontRightWheel.transform.up, out hit, FrontRightWheel.radius + FrontRightWheel.suspensionDistance)) 
		{
			wheelPosition=hit.point + FrontRightWheel.transform.up * FrontRightWheel.radius;
		}
		else
		{
			wheelPosition=FrontRightWheel.transform.position - FrontRightWheel.transform.up *FrontRightWheel.suspensionDistance;
		}
		FR.transform.position = wheelPosition;

		if (Physics.Raycast (RearRightWheel.transform.position, -RearRightWheel.transform.up, out hit, RearRightWheel.radius +RearRightWheel.suspensionDistance)) 
		{
			wheelPosition=hit.point + RearRightWheel.transform.up * RearRightWheel.radius;
		}
		else
		{
			wheelPosition=RearRightWheel.transform.position - RearRightWheel.transform.up *RearRightWheel.suspensionDistance;
		}
		RR.transform.position = wheelPosition;

    }
}
