/*
 * Drives a computer-controlled car with Unity wheel colliders. Start looks up the four colliders,
 * four wheel meshes, two cameras and an arrow by hierarchy path, hides the cameras and arrow, then
 * records the rear-right tyre stiffness. Each physics step, runCar applies rear-wheel torque or
 * braking against topSpeed. getSteer then turns the front wheels toward the object tagged
 * checkPoint, and it lowers every tyre's grip in sharp turns at speed. Each rendered frame,
 * wheelPossision moves the wheel meshes to follow the suspension.
 */
using UnityEngine;

public class EnemyCar1 : MonoBehaviour
{
	#region vars

	private WheelFrictionCurve FrontleftCorve;
	private WheelFrictionCurve FrontrightCorve;
	private WheelFrictionCurve RearleftCorve;
	private WheelFrictionCurve RearrightCorve;

	private float mySidewayFriction;
	private float myForwordFriction;
	/// <summary>
	/// Stiffness given to all four tyres by getSteer during a sharp turn above 6 m/s. It is set in
	/// setValues, and it is far below the 1 used at all other times.
	/// </summary>
	private float slipSidewayFriction;
	private float slipForwordFriction;
	/// <summary>
	/// Motor torque on both rear wheels while the rounded speed is at or below topSpeed; the front
	/// wheels are never driven.
	/// </summary>
	public float maxTroque = 27.0f;
	public float revMaxTroque = 10.0f;
	/// <summary>
	/// Compared with speed, which runCar stores in km/h, so this limit is in km/h rather than m/s.
	/// </summary>
	public float topSpeed = 40.0f;
	/// <summary>
	/// Used as brake torque on the rear wheels, not as a rate, once speed passes topSpeed.
	/// </summary>
	public float decellarationSpeed = 10.0f;
	public float maxsteer = 40.0f;
	/// <summary>
	/// Speed in km/h rounded to a whole number, rewritten each physics step by runCar.
	/// </summary>
	public float speed = 0;

	//"The wheel collider which our code will control,make sure that the Wheel Collider has been attached to our car.  -Wheel collider is child object of our car-"
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;

	//"The Dummy are those objects which will have the 3D mode of the wheel so that we can control our wheels.  -Dummy are also the child object of our Car"
	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;


	public float currentSpeed;
	private float speedFactor;

	public Vector3 centerofMass1;
	public Rigidbody rb;
	public bool runCheck = false;
	private GameObject arrow;
	public Camera upCam;
	public Camera frontCam;
	#endregion


	// Use this for initialization
	void Start ()
	{
		rigidbody.centerOfMass = centerofMass1;
		rb = GetComponent<Rigidbody>();
		// The Inspector value is replaced here with a point 0.8 below the body's origin and
		// applied again on the next line, so the earlier assignment does not last.
		centerofMass1 = new Vector3(0, -0.8f, 0);
		rigidbody.centerOfMass = centerofMass1;
		//find the Wheel-Collider (the variable is wheel ) which is a child object of the GameObject that is attached to this script
		FrontLeftWheel = transform.Find("/final Suv 1/Colliders/FL1").collider as WheelCollider;
		FrontRightWheel = transform.Find("/final Suv 1/Colliders/FR1").collider as WheelCollider;
		RearLeftWheel = transform.Find("/final Suv 1/Colliders/RL1").collider as WheelCollider;
		RearRightWheel = transform.Find("/final Suv 1/Colliders/RR1").collider as WheelCollider;
		//find the dummy Object
		FL = transform.Find("/final Suv 1/FLTrans").transform;
		FR = transform.Find("/final Suv 1/FRTrans").transform;
		RL = transform.Find("/final Suv 1/RLTrans").transform;
		RR = transform.Find("/final Suv 1/RRTrans").transform;
		// Both cameras start disabled and the arrow hidden; nothing in this class turns them back
		// on.
		upCam = transform.Find("/final Suv 1/UpCamera").camera;
		frontCam = transform.Find("/final Suv 1/FrontCamera").camera;

		upCam.enabled = false;
		frontCam.enabled = false;
		arrow = GameObject.Find("/final Suv 1/aerrow2").gameObject;
		arrow.SetActive(false);
		// Enables the throttle logic in runCar. setValues runs last because it reads the wheel
		// colliders found above.
		runCheck = true;
		setValues();
		
	}
	void setValues()
	{
		// Reads the forward and sideways stiffness the rear-right collider was configured with.
		mySidewayFriction = RearRightWheel.sidewaysFriction.stiffness;
		myForwordFriction = RearRightWheel.forwardFriction.stiffness;
		slipSidewayFriction = 0.08f;
		slipForwordFriction = 0.04f;
	}
	/// <summary>
	/// WheelFrictionCurve is a struct, so each curve is copied out, changed and assigned back;
	/// changing a copy alone would not reach the collider. The same four fields are reused for the
	/// forward pass and then the sideways pass, and every wheel gets identical stiffness.
	/// </summary>
	void setSlip(float currentForwordFriction,float currentSidewayFriction)
	{
		
		FrontleftCorve = FrontLeftWheel.forwardFriction;
		FrontrightCorve = FrontRightWheel.forwardFriction;
		RearleftCorve = RearLeftWheel.forwardFriction;
		RearrightCorve = RearRightWheel.forwardFriction;
		
		FrontleftCorve.stiffness = currentForwordFriction;
		FrontrightCorve.stiffness = currentForwordFriction;
		RearleftCorve.stiffness = currentForwordFriction;
		RearrightCorve.stiffness = currentForwordFriction;
		
		FrontLeftWheel.forwardFriction = FrontleftCorve;
		FrontRightWheel.forwardFriction = FrontrightCorve;
		RearLeftWheel.forwardFriction = RearleftCorve;
		RearRightWheel.forwardFriction = RearrightCorve;
		
		FrontleftCorve = FrontLeftWheel.sidewaysFriction;
		FrontrightCorve = FrontRightWheel.sidewaysFriction;
		RearleftCorve = RearLeftWheel.sidewaysFriction;
		RearrightCorve = RearRightWheel.sidewaysFriction;
		FrontleftCorve.stiffness = currentSidewayFriction;
		FrontrightCorve.stiffness = currentSidewayFriction;
		RearleftCorve.stiffness = currentSidewayFriction;
		RearrightCorve.stiffness = currentSidewayFriction;
		FrontLeftWheel.sidewaysFriction = FrontleftCorve;
		FrontRightWheel.sidewaysFriction = FrontrightCorve;
		RearLeftWheel.sidewaysFriction = RearleftCorve;
		RearRightWheel.sidewaysFriction = RearrightCorve;
	}


	//*****************************************Car Control********************************//
	void FixedUpdate ()
	{

		// Throttle is set before steering within each physics step.
		runCar();
		getSteer();
	}



	public void getSteer()
	{

		// Both objects are looked up by tag every physics step. With no Player-tagged object
		// present, the car keeps its last steer angle and grip.
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		GameObject checkTarget = GameObject.FindGameObjectWithTag("checkPoint");
		if (car)
		{
			
			float go_posx = 0; float go_posz = 0;
			// Without a checkPoint object the target stays at world x 0, z 0.
			if (checkTarget)
			{
				go_posx = checkTarget.transform.position.x;
				go_posz = checkTarget.transform.position.z; 
			}
			// Uses the car's own height so the target lies level with the car, then converts it
			// into the car's local frame.
			Vector3 localTarget = transform.InverseTransformPoint(go_posx, transform.position.y, go_posz);
			// x over the distance is the sideways share of the direction to the target, from -1 to
			// 1. Example: a target 45 degrees to the right gives about 0.707, so with maxsteer 40
			// the steer angle is about 28.3 degrees.
			float steer = maxsteer * (localTarget.x / localTarget.magnitude);
			// Beyond 6 degrees either way and faster than 6 m/s (about 21.6 km/h), all tyres drop
			// to the slip stiffness; in every other case stiffness returns to 1.
			if (steer < -6)
			{
				if (rigidbody.velocity.magnitude > 6)
				{
					setSlip(slipForwordFriction, slipSidewayFriction);
				}
				else
				{
					setSlip(1, 1);
				}

			}
			else if (steer > 6)
			{
				if (rigidbody.velocity.magnitude > 6)
				{
					setSlip(slipForwordFriction, slipSidewayFriction);
				}
				else
				{
					setSlip(1, 1);
				}
			}
			else
			{
				setSlip(1, 1);
			}
			FrontLeftWheel.steerAngle = steer;
			FrontRightWheel.steerAngle = steer;
		}
	}

	public void runCar()
	{
		//3.6 = Conversion Metre/ Sec to Km/hour
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		// Example with topSpeed 40: 11.4 m/s gives 41.04, rounded to 41, which is above 40, so the
		// rear wheels brake. 11 m/s gives 39.6, rounded to 40, so the car is still driven.
		speed = Mathf.Round(speed);
		if (runCheck)
		{
			// Each branch zeroes the other torque, so motor and brake never act together.
			if (speed <= topSpeed)
			{
				RearLeftWheel.motorTorque = maxTroque;
				RearRightWheel.motorTorque = maxTroque;
				RearLeftWheel.brakeTorque = 0;
				RearRightWheel.brakeTorque = 0;
			}
			else
			{
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
		}
        
	}


	// Update is called once per frame
	void Update ()
	{
		// Runs per rendered frame, separately from the physics step that moves the colliders.
		wheelPossision();
	}

	public void wheelPossision()
	{
		//get the position and rotation from the Wheel Collider And applied to the dummy object
		RaycastHit hit;
		var pos = new Vector3();
		                         
		
		// For each wheel, cast down along the collider's local down axis as far as radius plus
		// suspension travel. On a hit, the mesh centre sits one radius above the contact; with no
		// ground, it hangs at full suspension extension. Example: radius 0.4, suspensionDistance
		// 0.2 and ground 0.5 below the collider give a centre 0.1 below the collider.
		if (Physics.Raycast(FrontLeftWheel.transform.position, -FrontLeftWheel.transform.up, out hit,
		                    FrontLeftWheel.radius + FrontLeftWheel.suspensionDistance))
		{
			pos = hit.point + FrontLeftWheel.transform.up * FrontLeftWheel.radius;
		}
		else
		{
			pos = FrontLeftWheel.transform.position - FrontLeftWheel.transform.up * FrontLeftWheel.suspensionDistance;
		}
		// Only position is copied; the mesh's rotation is left unchanged.
		FL.transform.position = pos;
		
		if (Physics.Raycast(RearLeftWheel.transform.position, -RearLeftWheel.transform.up, out hit,
		                    RearLeftWheel.radius + RearLeftWheel.suspensionDistance))
		{
			pos = hit.point + RearLeftWheel.transform.up * RearLeftWheel.radius;
		}
		else
		{
			pos = RearLeftWheel.transform.position - RearLeftWheel.transform.up * RearLeftWheel.suspensionDistance;
		}
		RL.transform.position = pos;
		
		if (Physics.Raycast(FrontRightWheel.transform.position, -FrontRightWheel.transform.up, out hit,
		                    FrontRightWheel.radius + FrontRightWheel.suspensionDistance))
		{
			pos = hit.point + FrontRightWheel.transform.up * FrontRightWheel.radius;
		}
		else
		{
			pos = FrontRightWheel.transform.position - FrontRightWheel.transform.up * FrontRightWheel.suspensionDistance;
		}
		FR.transform.position = pos;
		
		if (Physics.Raycast(RearRightWheel.transform.position, -RearRightWheel.transform.up, out hit,
		                    RearRightWheel.radius + RearRightWheel.suspensionDistance))
		{
			pos = hit.point + RearRightWheel.transform.up * RearRightWheel.radius;
		}
		else
		{
			pos = RearRightWheel.transform.position - RearRightWheel.transform.up * RearRightWheel.suspensionDistance;
		}
		RR.transform.position = pos;
	}
}
