/*
 * Drives a player car with Unity wheel colliders, using whichever of six car models the saved
 * "car_seleted" preference picks. Start looks up that car's colliders, wheel meshes and cameras,
 * sets its center of mass and torque limits, then captures friction values through setValues. Each
 * frame Update runs moveCar to apply torque, brakes, steering and tyre slip from keys, tilt or
 * on-screen button flags, then wheelPossision to place the wheel meshes, then hands the speed to
 * the BGSound on "SoundMaster". The public touch and CameraClick methods only flip flags or
 * cameras that Start has already bound, so Start must run before them.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarDriver : MonoBehaviour {
/// <summary>
/// Scratch copies for setSlip: WheelFrictionCurve is a struct, so a curve is read from the
/// collider, edited here and then assigned back.
/// </summary>
private WheelFrictionCurve FrontleftCorve;
	private WheelFrictionCurve FrontrightCorve;
	private WheelFrictionCurve RearleftCorve;
	private WheelFrictionCurve RearrightCorve;
	/// <summary>
	/// Filled by setValues from the rear right wheel's starting stiffness.
	/// </summary>
	private float mySidewayFriction;
	private float myForwordFriction;

	/// <summary>
	/// Low stiffness values used while skidding; setSlip takes forward then sideways, so a skid
	/// passes 0.04 forward and 0.08 sideways.
	/// </summary>
	private float slipSidewayFriction;
	private float slipForwordFriction;

	public Camera upCam;

	public Camera frontCam;

	public Camera mainCam;

	/// <summary>
	/// Which camera is active: 0 main, 1 up, 2 front; CameraClick cycles it.
	/// </summary>
	private int camIndex;

  
	/// <summary>
	/// Body speed in km/h (velocity magnitude in m/s times 3.6), refreshed by moveCar and passed to
	/// BGSound in Update.
	/// </summary>
	public float speed;

  /// <summary>
  /// Inspector defaults; Start overwrites these three for car values 0 to 5.
  /// </summary>
  public float maxTroque=40;
    public float revMaxTroque=10;
	public float topSpeed=70;
	public float decellarationSpeed=15;

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;
	public bool leftCheck;
	public bool rightCheck;
	/// <summary>
	/// Set by the on-screen forward and back buttons; moveCar treats them like holding the up or
	/// down key.
	/// </summary>
	private bool forCheck;
	private bool revCheck;
	/// <summary>
	/// Set by leftDown and rightDown and cleared by leftUp and rightUp, for on-screen steering.
	/// </summary>
	public bool leftCheck1;
	public bool rightCheck1;

	private float currentSpeed1;
	private float currentsteer1;
  
	public float currentSpeed;
	public float currentsteer;
	private float speedFactor;
	/// <summary>
	/// Steer angle limits in degrees: moveCar lerps from lowspeedSteer down toward highspeedsteer
	/// as speed rises, and tilt control scales lowspeedSteer by the accelerometer.
	/// </summary>
	public float lowspeedSteer=30;
	public float highspeedsteer=5;
	
	float slide=25000;
	
	public Vector3 centerofMass1;
	
	public Rigidbody rb;
	
	public bool staight;
	
	public  GameObject[] g1;
	
	private Quaternion rotation;
  public int countCheckPointPlayer;
  public int countCheckPointEnemy;
  public int countDaimond;


  GameObject arrow7;
  GameObject arrow8;
  GameObject arrow9;
  GameObject arrow10;
  GameObject arrow11;
  GameObject arrow12;

	
	public Text youText; 
	public Text compititorText;
  public Text daimondText;


  
	
	
	void Awake(){
	
	
		}
	void Start () {
	camIndex=0;
		// Selects the car; values 0 to 5 each bind one hierarchy, and any other value leaves the
		// inspector references untouched.
		int car_value=PlayerPrefs.GetInt("car_seleted");
		
		if (car_value==0){
		
			staight=true;
			rigidbody.centerOfMass=centerofMass1;
			rb=GetComponent<Rigidbody>();
			// A center of mass below the body origin lowers the car's balance point; each car case
			// picks its own y, from -0.55 to -1.
			centerofMass1=new Vector3(0,-.8f,0);
			rigidbody.centerOfMass=centerofMass1;
			
			// Each model's colliders, wheel meshes and cameras are found by absolute hierarchy
			// path, so renaming those objects in the scene makes Find return null and the property
			// access after it throw.
			FrontLeftWheel=transform.Find("/final Suv 1/Colliders/FL1").collider as WheelCollider;
		  FrontRightWheel=transform.Find("/final Suv 1/Colliders/FR1").collider as WheelCollider;
		  RearLeftWheel=transform.Find("/final Suv 1/Colliders/RL1").collider as WheelCollider;
		  RearRightWheel=transform.Find("/final Suv 1/Colliders/RR1").collider as WheelCollider;
		  FL=transform.Find("/final Suv 1/FLTrans").transform;
		  FR=transform.Find("/final Suv 1/FRTrans").transform;
		  RL=transform.Find("/final Suv 1/RLTrans").transform;
		  RR=transform.Find("/final Suv 1/RRTrans").transform;
		  upCam=transform.Find("/final Suv 1/UpCamera").camera;
		  frontCam=transform.Find("/final Suv 1/FrontCamera").camera;
			
			// Per-car tuning: later cases get more torque and a higher top speed, from 40 and 70
			// here up to 51 and 101 for car 5.
			maxTroque=40;
			topSpeed=70;
			revMaxTroque=15;
			
		}
		else if (car_value==1){
		
			staight=true;
			rigidbody.centerOfMass=centerofMass1;
			rb=GetComponent<Rigidbody>();
			centerofMass1=new Vector3(0,-.8f,0);
			rigidbody.centerOfMass=centerofMass1;
		  FrontLeftWheel=transform.Find("/fianl suv 2/Colliders/FL2").collider as WheelCollider;
		  FrontRightWheel=transform.Find("/fianl suv 2/Colliders/FR2").collider as WheelCollider;
		  RearLeftWheel=transform.Find("/fianl suv 2/Colliders/RL2").collider as WheelCollider;
		  RearRightWheel=transform.Find("/fianl suv 2/Colliders/RR2").collider as WheelCollider;
		  FL=transform.Find("/fianl suv 2/FLTrans").transform;
		  FR=transform.Find("/fianl suv 2/FRTrans").transform;
		  RL=transform.Find("/fianl suv 2/RLTrans").transform;
		  RR=transform.Find("/fianl suv 2/RRTrans").transform;
		  upCam=transform.Find("/fianl suv 2/UpCamera").camera;
		  frontCam=transform.Find("/fianl suv 2/FrontCamera").camera;
			
			maxTroque=40;
			topSpeed=75;
			revMaxTroque=16;
			
		}
		else if (car_value==2){
		
			staight=true;
			rigidbody.centerOfMass=centerofMass1;
			rb=GetComponent<Rigidbody>();
			centerofMass1=new Vector3(0,-.7f,0);
			rigidbody.centerOfMass=centerofMass1;
		  FrontLeftWheel=transform.Find("/3rd fianl Suv/Colliders/FL3").collider as WheelCollider;
		  FrontRightWheel=transform.Find("/3rd fianl Suv/Colliders/FR3").collider as WheelCollider;
		  RearLeftWheel=transform.Find("/3rd fianl Suv/Colliders/RL3").collider as WheelCollider;
		  RearRightWheel=transform.Find("/3rd fianl Suv/Colliders/RR3").collider as WheelCollider;
		  FL=transform.Find("/3rd fianl Suv/FLTrans").transform;
		  FR=transform.Find("/3rd fianl Suv/FRTrans").transform;
		  RL=transform.Find("/3rd fianl Suv/RLTrans").transform;
		  RR=transform.Find("/3rd fianl Suv/RRTrans").transform;
		  upCam=transform.Find("/3rd fianl Suv/UpCamera").camera;
		  frontCam=transform.Find("/3rd fianl Suv/FrontCamera").camera;
			
			maxTroque=50;
			topSpeed=85;
			revMaxTroque=18;
			
		}
		else if (car_value==3){
		
			staight=true;
			rigidbody.centerOfMass=centerofMass1;
			rb=GetComponent<Rigidbody>();
			centerofMass1=new Vector3(0,-.55f,0);
			rigidbody.centerOfMass=centerofMass1;
		  FrontLeftWheel=transform.Find("/car 4 final/Colliders/FL4").collider as WheelCollider;
		  FrontRightWheel=transform.Find("/car 4 final/Colliders/FR4").collider as WheelCollider;
		  RearLeftWheel=transform.Find("/car 4 final/Colliders/RL4").collider as WheelCollider;
		  RearRightWheel=transform.Find("/car 4 final/Colliders/RR4").collider as WheelCollider;
		  FL=transform.Find("/car 4 final/FLTrans").transform;
		  FR=transform.Find("/car 4 final/FRTrans").transform;
		  RL=transform.Find("/car 4 final/RLTrans").transform;
		  RR=transform.Find("/car 4 final/RRTrans").transform;
		  upCam=transform.Find("/car 4 final/UpCamera").camera;
		  frontCam=transform.Find("/car 4 final/FrontCamera").camera;
			
			maxTroque=50;
			topSpeed=90;
			revMaxTroque=20;
			
		}
		else if (car_value==4){
		
			staight=true;
			rigidbody.centerOfMass=centerofMass1;
			rb=GetComponent<Rigidbody>();
			centerofMass1=new Vector3(0,-.8f,0);
			rigidbody.centerOfMass=centerofMass1;
		  FrontLeftWheel=transform.Find("/car 5 suv final/Colliders/FL5").collider as WheelCollider;
		  FrontRightWheel=transform.Find("/car 5 suv final/Colliders/FR5").collider as WheelCollider;
		  RearLeftWheel=transform.Find("/car 5 suv final/Colliders/RL5").collider as WheelCollider;
		  RearRightWheel=transform.Find("/car 5 suv final/Colliders/RR5").collider as WheelCollider;
		  FL=transform.Find("/car 5 suv final/FLTrans").transform;
		  FR=transform.Find("/car 5 suv final/FRTrans").transform;
		  RL=transform.Find("/car 5 suv final/RLTrans").transform;
		  RR=transform.Find("/car 5 suv final/RRTrans").transform;
		  upCam=transform.Find("/car 5 suv final/UpCamera").camera;
		  frontCam=transform.Find("/car 5 suv final/FrontCamera").camera;
			
			maxTroque=50;
			topSpeed=95;
			revMaxTroque=22;
			
		}
		else if (car_value==5){
		
			staight=true;
			rigidbody.centerOfMass=centerofMass1;
			rb=GetComponent<Rigidbody>();
			centerofMass1=new Vector3(0,-1f,0);
			rigidbody.centerOfMass=centerofMass1;
		  FrontLeftWheel=transform.Find("/car Suv final 6/Colliders/FL6").collider as WheelCollider;
		  FrontRightWheel=transform.Find("/car Suv final 6/Colliders/FR6").collider as WheelCollider;
		  RearLeftWheel=transform.Find("/car Suv final 6/Colliders/RL6").collider as WheelCollider;
		  RearRightWheel=transform.Find("/car Suv final 6/Colliders/RR6").collider as WheelCollider;
		  FL=transform.Find("/car Suv final 6/FLTrans").transform;
		  FR=transform.Find("/car Suv final 6/FRTrans").transform;
		  RL=transform.Find("/car Suv final 6/RLTrans").transform;
		  RR=transform.Find("/car Suv final 6/RRTrans").transform;
		  upCam=transform.Find("/car Suv final 6/UpCamera").camera;
		  frontCam=transform.Find("/car Suv final 6/FrontCamera").camera;
			
			maxTroque=51;
			topSpeed=101;
			revMaxTroque=24;
			
		}
			// The HUD texts are shared by all cars and looked up by path; DaimondRotation writes
			// countDaimond into daimondText.
			GameObject	youObj=GameObject.Find("/MainMenu/You/Text");
		 youText=youObj.GetComponent<Text>();
		 
		 GameObject	compObj=GameObject.Find("/MainMenu/Compititor/Text");
		
		 compititorText=compObj.GetComponent<Text>();
     
     GameObject daimondObj = GameObject.Find("/MainMenu/Daimond/Text");

	  daimondText=daimondObj.GetComponent<Text>();
		
		mainCam=transform.Find("/Main Camera").camera;
		
		// Start on the main camera to match camIndex 0.
		mainCam.enabled=true;
		upCam.enabled=false;
		frontCam.enabled=false;
		
		
		// Must come after the wheel lookup above, since it reads the rear right collider's
		// friction.
		setValues();
	}
	
	/// <summary>
	/// Stores the rear right wheel's starting stiffness and sets the fixed skid stiffness values
	/// that moveCar passes to setSlip.
	/// </summary>
	void setValues(){
	
	mySidewayFriction=RearRightWheel.sidewaysFriction.stiffness;
	myForwordFriction=RearRightWheel.forwardFriction.stiffness;
	slipSidewayFriction=.08f;
	slipForwordFriction=.04f;
	
	}
	
	/// <summary>
	/// Sets one forward stiffness on all four wheels, then one sideways stiffness; each curve's
	/// other settings are kept because it is read back from its wheel first. moveCar calls it with
	/// (1,1) for normal grip or with the slip values for a skid.
	/// </summary>
	void setSlip(float currentForwordFriction,float currentSidewayFriction){
	
	FrontleftCorve=FrontLeftWheel.forwardFriction;
	FrontrightCorve= FrontRightWheel.forwardFriction;
	RearleftCorve=RearLeftWheel.forwardFriction;
	RearrightCorve=RearRightWheel.forwardFriction;
	
	FrontleftCorve.stiffness=currentForwordFriction;
	FrontrightCorve.stiffness=currentForwordFriction;
	RearleftCorve.stiffness=currentForwordFriction;
	RearrightCorve.stiffness=currentForwordFriction;
	
	// Assigning the edited copies back is what applies the change; editing the struct alone would
	// leave the colliders as they were.
	FrontLeftWheel.forwardFriction=FrontleftCorve;
	FrontRightWheel.forwardFriction=FrontrightCorve;
	RearLeftWheel.forwardFriction=RearleftCorve;
	RearRightWheel.forwardFriction=RearrightCorve;
	
	
	
	
	
	
	
	FrontleftCorve=FrontLeftWheel.sidewaysFriction;
	FrontrightCorve= FrontRightWheel.sidewaysFriction;
	RearleftCorve=RearLeftWheel.sidewaysFriction;
	RearrightCorve=RearRightWheel.sidewaysFriction;
	
	FrontleftCorve.stiffness=currentSidewayFriction;
	FrontrightCorve.stiffness=currentSidewayFriction;
	RearleftCorve.stiffness=currentSidewayFriction;
	RearrightCorve.stiffness=currentSidewayFriction;
	
	FrontLeftWheel.sidewaysFriction=FrontleftCorve;
	FrontRightWheel.sidewaysFriction=FrontrightCorve;
	RearLeftWheel.sidewaysFriction=RearleftCorve;
	RearRightWheel.sidewaysFriction=RearrightCorve;
	
	}
	
	/// <summary>
	/// Order matters within a frame: torque and steering are set first, then the meshes follow the
	/// colliders, then the fresh speed goes to the sound script.
	/// </summary>
	void Update () {
		moveCar();	
		wheelPossision();    

    // SoundMaster is searched by name every frame; if it is missing this throws after the car has
    // already moved.
    GameObject soundMastr = GameObject.Find("SoundMaster");
  
    BGSound BGScript= soundMastr.GetComponent<BGSound>();
    BGScript.CurentSpeed=speed;
	}
	
	
	
	
	/// <summary>
	/// Places each visible wheel mesh under its collider without rotating it. A ray is cast down
	/// the collider's up axis for radius plus suspension travel; on a hit the mesh centre sits one
	/// radius above the hit point so the tyre touches the ground, otherwise it hangs at full
	/// suspension extension. E.g. radius 0.4 and a hit 0.6 below the collider put the mesh 0.2
	/// below it.
	/// </summary>
	public void wheelPossision () {
		RaycastHit hit;
		Vector3 wheelPosition;
		if (Physics.Raycast (FrontLeftWheel.transform.position, -FrontLeftWheel.transform.up, out hit, FrontLeftWheel.radius + FrontLeftWheel.suspensionDistance)) {
			wheelPosition = hit.point + FrontLeftWheel.transform.up * (FrontLeftWheel.radius );
		} else {

			wheelPosition = FrontLeftWheel.transform.position - FrontLeftWheel.transform.up * FrontLeftWheel.suspensionDistance;

		}
		FL.transform.position = wheelPosition;

		if (Physics.Raycast (RearLeftWheel.transform.position, -RearLeftWheel.transform.up, out hit, RearLeftWheel.radius + RearLeftWheel.suspensionDistance)) {
			wheelPosition = hit.point + RearLeftWheel.transform.up * (RearLeftWheel.radius );
		} else {			
			wheelPosition = RearLeftWheel.transform.position - RearLeftWheel.transform.up * RearLeftWheel.suspensionDistance;			
		}		
		RL.transform.position = wheelPosition;



		if (Physics.Raycast (FrontRightWheel.transform.position, -FrontRightWheel.transform.up, out hit, FrontRightWheel.radius + FrontRightWheel.suspensionDistance)) {
			wheelPosition=hit.point + FrontRightWheel.transform.up * (FrontRightWheel.radius  );
		} else {
			wheelPosition=FrontRightWheel.transform.position - FrontRightWheel.transform.up * FrontRightWheel.suspensionDistance;
		}
		FR.transform.position=wheelPosition;



		if (Physics.Raycast (RearRightWheel.transform.position, -RearRightWheel.transform.up, out hit, RearRightWheel.radius + RearRightWheel.suspensionDistance)) {
			wheelPosition=hit.point + RearRightWheel.transform.up * (RearRightWheel.radius );
		} else {
			wheelPosition=RearRightWheel.transform.position - RearRightWheel.transform.up * RearRightWheel.suspensionDistance;
		}
		RR.transform.position=wheelPosition;

	}
		
	/// <summary>
	/// Runs once per frame from Update in three stages: drive torque, then steering, then the
	/// handbrake, and each later stage may overwrite the torque or friction an earlier one set.
	/// </summary>
	public void moveCar(){

    GameObject soundMastr = GameObject.Find("SoundMaster");
  
    BGSound BGScript= soundMastr.GetComponent<BGSound>();

    // A value of 1 means sound is off, so skid sounds are toggled only for any other value.
    int soundON = PlayerPrefs.GetInt("soundImage");
  // Forward wins when forward and reverse input are both held.
  if (forCheck ||  Input.GetKey("up")){
  
  // Wheel-based reading from the rear left wheel's rpm, rounded: radius 0.4 and rpm 500 give
  // 6*0.4*500*60/1000 = 72.
  currentSpeed=6 * RearLeftWheel.radius*RearLeftWheel.rpm*60/1000;
  currentSpeed=Mathf.Round(currentSpeed);
					// Converts m/s to km/h: 20 m/s gives 72.
					speed=GetComponent<Rigidbody>().velocity.magnitude*3.6f;
					
            // Below top speed the rear wheels get full torque plus an extra push along the body's
            // local right axis; above it the motor is cut and the rear brakes slow the car.
            if (speed<=topSpeed){   
            RearLeftWheel.motorTorque=maxTroque;
            RearRightWheel.motorTorque=maxTroque;
            rb.AddForce(transform.right *maxTroque); 
            RearLeftWheel.brakeTorque=0;
            RearRightWheel.brakeTorque=0;
						}
						else{
                    RearLeftWheel.motorTorque=0;
                     RearRightWheel.motorTorque=0;
                      RearLeftWheel.brakeTorque=decellarationSpeed;
                      RearRightWheel.brakeTorque=decellarationSpeed;
						}
            }
	else if (revCheck || Input.GetKey("down")){
  currentSpeed=6 * RearLeftWheel.radius*RearLeftWheel.rpm * 60/1000;
  currentSpeed=Mathf.Round(currentSpeed);
			speed=GetComponent<Rigidbody>().velocity.magnitude*3.6f;	
						if (speed<=topSpeed){
						RearLeftWheel.motorTorque=revMaxTroque*-1;
						RearRightWheel.motorTorque=revMaxTroque*-1;
						RearLeftWheel.brakeTorque=0;
						RearRightWheel.brakeTorque=0;
						rb.AddForce(transform.right*(revMaxTroque*-1));
						}
						else{
						RearLeftWheel.motorTorque=0;
						RearRightWheel.motorTorque=0;
						RearLeftWheel.brakeTorque=decellarationSpeed;
						RearRightWheel.brakeTorque=decellarationSpeed;
						}

            }
      
		else{

           speed=GetComponent<Rigidbody>().velocity.magnitude*3.6f;
					 	RearLeftWheel.motorTorque=0;
						RearRightWheel.motorTorque=0;
           RearLeftWheel.brakeTorque=decellarationSpeed;
                      RearRightWheel.brakeTorque=decellarationSpeed;
						}

// control123 equal to 1 selects tilt steering, and then the key and button branches below are
// skipped entirely.
int control=PlayerPrefs.GetInt("control123");
if (control==1){
			// Tilt maps accelerometer x straight to an angle: x = -0.3 with lowspeedSteer 30 gives
			// -9 degrees, a left turn.
			currentsteer=Input.acceleration.x*lowspeedSteer;
			leftCheck=currentsteer<0;
			rightCheck=currentsteer>0;
			if (leftCheck) {
					speedFactor=rigidbody.velocity.magnitude/topSpeed;
					currentsteer1=currentsteer;
					FrontLeftWheel.steerAngle=currentsteer;
					FrontRightWheel.steerAngle=currentsteer;

					// A turn sharper than 6 degrees above 8 m/s drops grip to the skid values and
					// starts the skid sound; e.g. -9 degrees at 10 m/s skids, -5 degrees does not.
					if (currentsteer<-6 && rigidbody.velocity.magnitude>8){
						setSlip(slipForwordFriction,slipSidewayFriction);
            if (soundON!=1){
						BGScript.skiddingOn();
            }
					
					}
					else{
					
					setSlip(1,1);
          if (soundON!=1){
					BGScript.skiddingOff();
          }
					}
		}
		else if (rightCheck) {
					speedFactor=rigidbody.velocity.magnitude/topSpeed;
					currentsteer1=currentsteer;
					FrontLeftWheel.steerAngle=currentsteer;
					FrontRightWheel.steerAngle=currentsteer;
					if (currentsteer>6 && rigidbody.velocity.magnitude>8){
						setSlip(slipForwordFriction,slipSidewayFriction);
            if (soundON!=1){
						BGScript.skiddingOn();
            }
					}
					else{
					
					setSlip(1,1);
          if (soundON!=1){
					BGScript.skiddingOff();
          }
					}
          }
		

		else {
						FrontLeftWheel.steerAngle=0;
						
						FrontRightWheel.steerAngle= 0;
						currentsteer=0;

            setSlip(1,1);
						
            if (soundON!=1){
						BGScript.skiddingOff();
           }
						
						}

				}
	
	else if (leftCheck1 ||Input.GetKey("left")) {
						speedFactor=rigidbody.velocity.magnitude/topSpeed;
						speedFactor*=2.8f;
									currentsteer=Mathf.Lerp(lowspeedSteer,highspeedsteer,speedFactor);
									FrontLeftWheel.steerAngle=currentsteer*-1;
									FrontRightWheel.steerAngle=currentsteer*-1;						

						}
		else if (rightCheck1 ||Input.GetKey("right")) {
							speedFactor=rigidbody.velocity.magnitude/topSpeed;
						speedFactor*=2.8f;
									currentsteer=Mathf.Lerp(lowspeedSteer,highspeedsteer,speedFactor);
									FrontLeftWheel.steerAngle=currentsteer*1;
									FrontRightWheel.steerAngle=currentsteer*1;						
						}


		else {
								FrontLeftWheel.steerAngle=0;
						
								FrontRightWheel.steerAngle= 0;
							}



		// Space acts as a handbrake under either control scheme: it overrides the drive torque set
		// above and drops to skid friction.
		if (Input.GetKey	("space")) {
			RearLeftWheel.brakeTorque=20000;
			RearRightWheel.brakeTorque=20000;
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			setSlip(slipForwordFriction,slipSidewayFriction);
		}
		else if (control!=1) {
			setSlip(1,1);
		}
	}
	/// <summary>
	/// Handlers for on-screen buttons: each down and up pair sets and clears a flag moveCar reads
	/// next frame. Only the forward pair also tells BGSound whether the car is accelerating.
	/// </summary>
	public void touchDownForword(){
	
	forCheck=true;
  GameObject soundMastr = GameObject.Find("SoundMaster");
  
  BGSound BGScript= soundMastr.GetComponent<BGSound>();
  BGScript.IsACCELARATING=true;
	}
	
	public void touchUpForword(){
	forCheck=false;
  GameObject soundMastr = GameObject.Find("SoundMaster");
  
  BGSound BGScript= soundMastr.GetComponent<BGSound>();
  BGScript.IsACCELARATING=false;
	}
	
	public void touchDownBack(){
	revCheck=true;
	}
	
	public void touchUpBack(){
	revCheck=false;
	}
	
	public void leftDown(){
	
	leftCheck1=true;
	}
	public void leftUp(){
	leftCheck1=false;
	}
	public void rightDown(){
	
	rightCheck1=true;
	}
	public void rightUp(){
	rightCheck1=false;
	}
	/// <summary>
	/// Each call moves to the next of main, up and front camera and enables just that one; the
	/// index wraps from 2 back to 0.
	/// </summary>
	public void CameraClick(){
		camIndex++;
		if (camIndex>=3){
		camIndex=0;
		}
		
		if (camIndex==0){
		
		mainCam.enabled=true;
		upCam.enabled=false;
		frontCam.enabled=false;

		}
		else if (camIndex==1){
		
		mainCam.enabled=false;
		upCam.enabled=true;
		frontCam.enabled=false;
		}
		else{
		mainCam.enabled=false;
		upCam.enabled=false;
		frontCam.enabled=true;
		}
		
		
	}
	
	
}
