/*
 * Drives a computer-controlled car toward whichever object carries the "checkPoint" tag, using
 * Unity wheel colliders. Start finds the wheel colliders, wheel meshes, an arrow and two cameras
 * by absolute scene paths, hides the arrow and cameras, and caches the rear-right wheel's
 * friction. Each physics step runCar sets rear-wheel drive or braking from the current speed, then
 * getSteer turns the front wheels toward the checkpoint and lowers every wheel's grip when turning
 * hard at speed. Each rendered frame wheelPossision moves the four wheel meshes to where the
 * colliders touch the ground.
 */
using UnityEngine;

public class EnemyCar5 : MonoBehaviour {
	
	/// <summary>
	/// These are scratch copies: WheelFrictionCurve is a struct, so setSlip reads a curve, edits
	/// its stiffness and assigns it back to the collider for the change to take effect.
	/// </summary>
	private WheelFrictionCurve FrontleftCorve;
	private WheelFrictionCurve FrontrightCorve;
	private WheelFrictionCurve RearleftCorve;
	private WheelFrictionCurve RearrightCorve;
	
	/// <summary>
	/// The first two are read from the rear-right collider in setValues; the slip pair holds the
	/// low stiffness used while cornering fast.
	/// </summary>
	private float mySidewayFriction;
	private float myForwordFriction;
	private float slipSidewayFriction;
	private float slipForwordFriction;
	public float speed;
	
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;
	public float currentSpeed;
	private float speedFactor;
	public Vector3 centerofMass1;
	public Rigidbody rb;
	public bool runCheck;
	private GameObject arrow;
	public Camera upCam;
	public Camera frontCam;
	
	/// <summary>
	/// Torque and brake values feed the wheel colliders directly; topSpeed is compared with speed,
	/// which runCar keeps in km/h.
	/// </summary>
	public float maxTroque = 50;
	public float revMaxTroque = 10;
	public float topSpeed = 35;
	public float decellarationSpeed = 10;
	public float maxsteer = 40f;
	void Start () {
		GetComponent<Rigidbody>().centerOfMass = centerofMass1;
		rb= GetComponent<Rigidbody>();
		// A centre of mass 0.8 units below the body's origin makes the car harder to tip over in
		// turns.
		centerofMass1 = new Vector3(0, -0.8f, 0);
		
		GetComponent<Rigidbody>().centerOfMass = centerofMass1;
		// Every lookup uses a fixed path under the "car 5 suv final" object, so renaming any
		// object in that hierarchy makes Start fail here.
		FrontLeftWheel = transform.Find("/car 5 suv final/Colliders/FL5").collider as WheelCollider;
		FrontRightWheel = transform.Find("/car 5 suv final/Colliders/FR5").collider as WheelCollider;
		RearLeftWheel = transform.Find("/car 5 suv final/Colliders/RL5").collider as WheelCollider;
		RearRightWheel = transform.Find("/car 5 suv final/Colliders/RR5").collider as WheelCollider;
		FL = transform.Find("/car 5 suv final/FLTrans").transform;
		FR = transform.Find("/car 5 suv final/FRTrans").transform;
		RL = transform.Find("/car 5 suv final/RLTrans").transform;
		RR = transform.Find("/car 5 suv final/RRTrans").transform;
		
		arrow = GameObject.Find("/car 5 suv final/aerrow2").gameObject;
		arrow.SetActive(false);
		upCam = transform.Find("/car 5 suv final/UpCamera").camera;
		frontCam = transform.Find("/car 5 suv final/FrontCamera").camera;
		upCam.enabled =false;
		frontCam.enabled=false;
		
		runCheck = true;
		// Must run after the colliders are assigned, because it reads RearRightWheel.
		setValues();
		
	}
	private void setValues(){
		mySidewayFriction = RearRightWheel.sidewaysFriction.stiffness;
		myForwordFriction = RearRightWheel.forwardFriction.stiffness;
		slipSidewayFriction = 0.08f;
		slipForwordFriction = 0.04f;
	}
	
	/// <summary>
	/// Applies one forward stiffness to all four wheels, then one sideways stiffness, each through
	/// the read-edit-write cycle the struct needs.
	/// </summary>
	private void setSlip(float currentForwordFriction, float currentSidewayFriction){
		FrontleftCorve  = FrontLeftWheel.forwardFriction;
		FrontrightCorve = FrontRightWheel.forwardFriction;
		RearleftCorve   = RearLeftWheel.forwardFriction;
		RearrightCorve  = RearRightWheel.forwardFriction;
		
		FrontleftCorve.stiffness = currentForwordFriction;
		FrontrightCorve.stiffness = currentForwordFriction;
		RearleftCorve.stiffness = currentForwordFriction;
		RearrightCorve.stiffness = currentForwordFriction;
		
		FrontLeftWheel.forwardFriction = FrontleftCorve;
		FrontRightWheel.forwardFriction = FrontrightCorve;
		RearLeftWheel.forwardFriction = RearleftCorve;
		RearRightWheel.forwardFriction = RearrightCorve;
		
		FrontleftCorve  = FrontLeftWheel.sidewaysFriction;
		FrontrightCorve = FrontRightWheel.sidewaysFriction;
		RearleftCorve   = RearLeftWheel.sidewaysFriction;
		RearrightCorve  = RearRightWheel.sidewaysFriction;
		
		FrontleftCorve.stiffness = currentSidewayFriction;
		FrontrightCorve.stiffness = currentSidewayFriction;
		RearleftCorve.stiffness = currentSidewayFriction;
		RearrightCorve.stiffness = currentSidewayFriction;
		
		FrontLeftWheel.sidewaysFriction = FrontleftCorve;
		FrontRightWheel.sidewaysFriction = FrontrightCorve;
		RearLeftWheel.sidewaysFriction = RearleftCorve;
		RearRightWheel.sidewaysFriction = RearrightCorve;
	}
	
	/// <summary>
	/// runCar sets drive before getSteer sets steering and grip in the same physics step.
	/// </summary>
	void FixedUpdate(){
		runCar();
		getSteer();
	}
	
	public void getSteer(){
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		GameObject target = GameObject.FindGameObjectWithTag("checkPoint");
		
		// Without a "Player" object nothing here runs, so the front wheels keep their last steer
		// angle and friction.
		if(car){
			float targetPosX =0;
			float targetPosZ =0;
			// With no checkpoint the target stays at world x = 0, z = 0.
			if(target){
				targetPosX = target.transform.position.x;
				targetPosZ = target.transform.position.z;
			}
			// The car's own height is used as the target's y, so a checkpoint above or below the
			// car does not change the steering.
			Vector3 localTarget = transform.InverseTransformPoint(targetPosX,transform.position.y,targetPosZ);
			// localTarget.x / magnitude is the sideways share of the direction to the target; a
			// target 45° to the right gives 0.707, so steer is 40 × 0.707 ≈ 28.3, and one dead
			// ahead gives 0.
			float steer = maxsteer*(localTarget.x/localTarget.magnitude) ;
			// Beyond 6 degrees either way and above 6 m/s of velocity all wheels get the slip
			// stiffness; any gentler turn or slower car gets stiffness 1 on both axes.
			if(steer < -6){
				if(rigidbody.velocity.magnitude > 6){
					setSlip(slipForwordFriction, slipSidewayFriction);
				}else {
					setSlip(1,1);
				}
				
			}else if(steer > 6 ){
				if(rigidbody.velocity.magnitude > 6){
					setSlip(slipForwordFriction, slipSidewayFriction);
				}else{
					setSlip(1,1);
				}
			}else{
				setSlip(1,1);
			}
			
			FrontLeftWheel.steerAngle = steer;
			FrontRightWheel.steerAngle = steer;
		}
	}
	
	
	
	
	
	public void runCar(){
		// Velocity in m/s times 3.6 gives km/h, rounded: 9.8 m/s gives 35.28, then 35, which still
		// drives at topSpeed 35, while 9.9 m/s gives 36 and brakes.
		speed = GetComponent<Rigidbody>().velocity.magnitude*3.6f;
		speed = (Mathf.Round(speed));
		// While runCheck is false, the torques from the last step stay as they were.
		if(runCheck)
		{
			if(speed <= topSpeed){
				RearLeftWheel.motorTorque = maxTroque;
				RearRightWheel.motorTorque = maxTroque;
				RearLeftWheel.brakeTorque =0;
				RearRightWheel.brakeTorque =0;
			}else if(speed > topSpeed){
				
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				// decellarationSpeed is used as a brake torque, not as a speed.
				RearLeftWheel.brakeTorque = decellarationSpeed ;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
		}
	}
	
	void Update(){
		wheelPossision();
		
	}
	
	
	/// <summary>
	/// For each wheel a ray is cast down along the collider's up axis, as long as the radius plus
	/// suspension travel; on a hit the mesh sits one radius above the hit point, otherwise at full
	/// suspension extension. Only position is set, never rotation.
	/// </summary>
	public void wheelPossision(){
		RaycastHit hit;
		Vector3 wheelPos;
		if(Physics.Raycast(FrontLeftWheel.transform.position, -FrontLeftWheel.transform.up, out hit, FrontLeftWheel.radius + FrontLeftWheel.suspensionDistance)){
			
			wheelPos = hit.point + FrontLeftWheel.transform.up * FrontLeftWheel.radius;
		}else{
			wheelPos = FrontLeftWheel.transform.position - FrontLeftWheel.transform.up * FrontLeftWheel.suspensionDistance;
		}
		
		FL.transform.position = wheelPos;
		
		if(Physics.Raycast(RearLeftWheel.transform.position, -RearLeftWheel.transform.up, out hit, RearLeftWheel.radius + RearLeftWheel.suspensionDistance)){
			
			wheelPos = hit.point + RearLeftWheel.transform.up * RearLeftWheel.radius;
		}else{
			wheelPos = RearLeftWheel.transform.position - RearLeftWheel.transform.up * RearLeftWheel.suspensionDistance;
		}
		
		RL.transform.position = wheelPos;
		
		if(Physics.Raycast(FrontRightWheel.transform.position, -FrontRightWheel.transform.up, out hit, FrontRightWheel.radius + FrontRightWheel.suspensionDistance)){
			
			wheelPos = hit.point + FrontRightWheel.transform.up * FrontRightWheel.radius;
		}else{
			wheelPos = FrontRightWheel.transform.position - FrontRightWheel.transform.up * FrontRightWheel.suspensionDistance;
		}
		
		FR.transform.position = wheelPos;
		
		
		
		
		if(Physics.Raycast(RearRightWheel.transform.position, -RearRightWheel.transform.up, out hit, RearRightWheel.radius + RearRightWheel.suspensionDistance)){
			
			wheelPos = hit.point + RearRightWheel.transform.up * RearRightWheel.radius;
		}else{
			wheelPos = RearRightWheel.transform.position - RearRightWheel.transform.up * RearRightWheel.suspensionDistance;
		}
		
		RR.transform.position = wheelPos;
		
	}
}
