/*
 * Moves a computer-controlled car by applying rear-wheel torque and front-wheel steering each
 * physics step, aiming at the "checkPoint"-tagged object whenever a "Player"-tagged object exists.
 * Start fetches the car's parts by fixed scene paths, turns off its cameras and arrow, and stores
 * friction values for setSlip. runCar drives or brakes based on speed rounded to km/h. getSteer
 * then chooses a steer angle and either slip or full-grip friction. Update separately snaps the
 * visual wheels to the contact points found by downward raycasts.
 */
using UnityEngine;
public class EnemyCar4 : MonoBehaviour {
	WheelFrictionCurve FrontleftCorve;
	WheelFrictionCurve FrontrightCorve;
	WheelFrictionCurve RearleftCorve;
	WheelFrictionCurve RearrightCorve;
	float mySidewayFriction;
	float myForwordFriction;
	/// <summary>
	/// Values passed to setSlip during hard turns at speed. Full grip elsewhere is fixed at 1.0.
	/// </summary>
	float slipSidewayFriction;
	float slipForwordFriction;
	public float speed;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;
	public float maxTroque = 45.0f;
	public float revMaxTroque = 10.0f;
	public float topSpeed = 42.0f;
	public float decellarationSpeed = 10.0f; 
	public float maxsteer = 40.0f;
	public float currentSpeed;
	private float speedFactor;
	public Vector3 centerofMass1;
	public Rigidbody rb;
	/// <summary>
	/// Set in Start. If it becomes false, runCar stops writing torque, so the last motor and brake
	/// values remain on the rear wheels.
	/// </summary>
	public bool runCheck;
	GameObject arrow;
	public Camera upCam;
	public Camera frontCam;

	// Use this for initialization
	void Start () {
		
		
		rigidbody.centerOfMass = centerofMass1;
		
		rb = GetComponent<Rigidbody>();
		// Moves the centre of mass 0.55 units down the local Y axis to resist rolling over when
		// the friction is lowered in turns.
		centerofMass1 = new Vector3(0, -0.55f, 0);
		rigidbody.centerOfMass = centerofMass1;
		
		// Relies on the exact hierarchy names. Find returns null for a missing path, and the
		// member access then throws. A non-wheel collider becomes null through the as cast.
		FrontLeftWheel = transform.Find("/car 4 final/Colliders/FL4").collider as WheelCollider;
		FrontRightWheel = transform.Find("/car 4 final/Colliders/FR4").collider as WheelCollider;
		RearLeftWheel = transform.Find("/car 4 final/Colliders/RL4").collider as WheelCollider;
		RearRightWheel = transform.Find("/car 4 final/Colliders/RR4").collider as WheelCollider;
		
		FL = transform.Find("/car 4 final/FLTrans").transform;
		FR= transform.Find("/car 4 final/FRTrans").transform;
		RL = transform.Find("/car 4 final/RLTrans").transform;
		RR = transform.Find("/car 4 final/RRTrans").transform;

		arrow = GameObject.Find("/car 4 final/aerrow2").gameObject;
		arrow.SetActive(false);
		upCam = transform.Find("/car 4 final/UpCamera").camera;
		frontCam = transform.Find("/car 4 final/FrontCamera").camera;
		upCam.enabled = false;
		frontCam.enabled = false;
		
		runCheck = true;
		setValues();
	}
	private void setValues()
	{
		mySidewayFriction = this.RearRightWheel.sidewaysFriction.stiffness;
		myForwordFriction = this.RearRightWheel.forwardFriction.stiffness;
		slipSidewayFriction = 0.08f;
		slipForwordFriction = 0.04f;
	}
	private void setSlip(float currentForwordFriction, float currentSidewayFriction)
	{
		// Struct semantics require the read, modify and write-back pattern. Changing stiffness on
		// a copy alone would leave the wheel untouched.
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
	private void FixedUpdate () {
		runCar(); 
		getSteer ();
		

	}
	public void getSteer () {
		// Tag searches repeat every physics step. Without a checkpoint, the target defaults to
		// world X=0, Z=0.
		GameObject go = GameObject.FindGameObjectWithTag ("Player");
		GameObject target = GameObject.FindGameObjectWithTag ("checkPoint");
		if (go) {
			float targetPosX = 0.0f;
			float targetPosZ = 0.0f;
			if(target)
			{
				targetPosX = target.transform.position.x;
				targetPosZ = target.transform.position.z;
			}
			
			Vector3 localTarget = transform.InverseTransformPoint (targetPosX, transform.position.y, targetPosZ);
			
			// steer is maxsteer times the sine-like ratio x / length, so it stays within ±40 by
			// default. Example: a target at local (-2, 0, 20) gives -2/20.10 = -0.0995, so steer ≈
			// -3.98. That is inside ±6, so all wheels keep stiffness 1.0.
			float steer = maxsteer * (localTarget.x / localTarget.magnitude);
			
			// Slip friction needs both a turn beyond 6 degrees and a raw rigidbody velocity over
			// 6. Failing either gives full grip.
			if(steer < -6.0f)
			{
				if(this.rigidbody.velocity.magnitude > 6.0f)
				{
					setSlip(slipForwordFriction, slipSidewayFriction);
				}
				else
				{
					setSlip(1.0f, 1.0f);
				}
			}
			else if(steer >  6.0f)
			{
				if(this.rigidbody.velocity.magnitude > 6.0f)
				{
					setSlip(slipForwordFriction, slipSidewayFriction);
				}
				else
				{
					setSlip(1.0f, 1.0f);
				}
			}
			else
			{
				setSlip(1.0f, 1.0f);
			}
			FrontLeftWheel.steerAngle = steer;
			FrontRightWheel.steerAngle = steer;
		}
	}
	public void runCar()
	{		
		// 11.8 m/s × 3.6 = 42.48, which rounds to 42, equal to topSpeed, so the car drives. 11.9
		// m/s gives 42.84, which rounds to 43, so it brakes.
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		speed = Mathf.Round(speed);
		if(runCheck)
		{
			if (speed <= topSpeed) 
			{
				RearLeftWheel.motorTorque = maxTroque;
				RearRightWheel.motorTorque = maxTroque;
				
				RearLeftWheel.brakeTorque = 0; // for fast acceleration
				RearRightWheel.brakeTorque = 0; // for fast acceleration
				
			}
			else 
			{
				// Over the cap, the motor is cut and decellarationSpeed is applied as brake torque
				// on both rear wheels.
				RearLeftWheel.motorTorque = 0.0f;
				RearRightWheel.motorTorque = 0.0f;
				
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		wheelPossision();
	}
	public void wheelPossision()
	{
		//Position FrontLeftWheel
		
		RaycastHit hit;
		Vector3 wheelPosition;
		// Casts down the collider's up axis by radius plus suspension travel. With radius 0.5 and
		// suspension 0.25, a hit 0.7 down places the wheel centre 0.2 below the collider. A miss
		// drops it by the full suspensionDistance. Only position is set, not rotation.
		if(Physics.Raycast(FrontLeftWheel.transform.position, -FrontLeftWheel.transform.up, out hit, FrontLeftWheel.radius + FrontLeftWheel.suspensionDistance))
		{
			wheelPosition = hit.point + FrontLeftWheel.transform.up * FrontLeftWheel.radius ;
		}
		else
		{
			wheelPosition = FrontLeftWheel.transform.position - FrontLeftWheel.transform.up * FrontLeftWheel.suspensionDistance;
		}
		FL.transform.position = wheelPosition;
		
		//Position RearLeftWheel
		
		if(Physics.Raycast(RearLeftWheel.transform.position, -RearLeftWheel.transform.up, out hit, RearLeftWheel.radius + RearLeftWheel.suspensionDistance))
		{
			wheelPosition = hit.point + RearLeftWheel.transform.up * RearLeftWheel.radius;
		}
		else
		{
			wheelPosition = RearLeftWheel.transform.position - RearLeftWheel.transform.up * RearLeftWheel.suspensionDistance;
		}
		RL.transform.position = wheelPosition;
		
		// Position FrontRightWheel
		
		if(Physics.Raycast(FrontRightWheel.transform.position, -FrontRightWheel.transform.up, out hit, FrontRightWheel.radius + FrontRightWheel.suspensionDistance))
		{
			wheelPosition = hit.point + FrontRightWheel.transform.up * FrontRightWheel.radius;
		}
		else
		{
			wheelPosition = FrontRightWheel.transform.position - FrontRightWheel.transform.up * FrontRightWheel.suspensionDistance;
		}
		FR.transform.position = wheelPosition;
		
		//Position RearRightWheel
		
		if(Physics.Raycast(RearRightWheel.transform.position, -RearRightWheel.transform.up, out hit, RearRightWheel.radius + RearRightWheel.suspensionDistance))
		{
			wheelPosition = hit.point + RearRightWheel.transform.up * RearRightWheel.radius;
		}
		else
		{
			wheelPosition = RearRightWheel.transform.position - RearRightWheel.transform.up * RearRightWheel.suspensionDistance;
		}
		RR.transform.position = wheelPosition;
	    
	}
}
