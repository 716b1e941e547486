using UnityEngine;

public class GravityProblem : MonoBehaviour 
{
	public WheelCollider FrontLeftWheel,FrontRightWheel, RearLeftWheel,RearRightWheel;
	public Transform FL,FR,RL,RR;
	private float BONUS_GRAV=50f;

	void Update()
	{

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

		RaycastHit whhel_hit;
		Vector3 whhel_cast;

		if (Physics.Raycast (FrontLeftWheel.transform.position, -FrontLeftWheel.transform.up, out whhel_hit, FrontLeftWheel.radius +FrontLeftWheel.suspensionDistance)) 
		{
			whhel_cast=whhel_hit.point + FrontLeftWheel.transform.up * FrontLeftWheel.radius;
		}
		else
		{
			whhel_cast=FrontLeftWheel.transform.position - FrontLeftWheel.transform.up *FrontLeftWheel.suspensionDistance;
		}
		FL.transform.position = whhel_cast;
	
		if (Physics.Raycast (RearLeftWheel.transform.position, -RearLeftWheel.transform.up, out whhel_hit, RearLeftWheel.radius +RearLeftWheel.suspensionDistance)) 
		{
			whhel_cast=whhel_hit.point + RearLeftWheel.transform.up * RearLeftWheel.radius;
		}
		else
		{
			whhel_cast=RearLeftWheel.transform.position - RearLeftWheel.transform.up *RearLeftWheel.suspensionDistance;
		}
		RL.transform.position = whhel_cast;

		if (Physics.Raycast (FrontRightWheel.transform.position, -FrontRightWheel.transform.up, out whhel_hit, FrontRightWheel.radius + FrontRightWheel.suspensionDistance)) 
		{
			whhel_cast=whhel_hit.point + FrontRightWheel.transform.up * FrontRightWheel.radius;
		}
		else
		{
			whhel_cast=FrontRightWheel.transform.position - FrontRightWheel.transform.up *FrontRightWheel.suspensionDistance;
		}
		FR.transform.position = whhel_cast;

		if (Physics.Raycast (RearRightWheel.transform.position, -RearRightWheel.transform.up, out whhel_hit, RearRightWheel.radius +RearRightWheel.suspensionDistance)) 
		{
			whhel_cast=whhel_hit.point + RearRightWheel.transform.up * RearRightWheel.radius;
		}
		else
		{
			whhel_cast=RearRightWheel.transform.position - RearRightWheel.transform.up *RearRightWheel.suspensionDistance;
		}
		RR.transform.position = whhel_cast;

    }
}
