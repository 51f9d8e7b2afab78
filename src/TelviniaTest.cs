using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class TelviniaTest : MonoBehaviour {

	public WheelCollider coll_frontWheel;
	public WheelCollider coll_rearWheel;
	public GameObject meshFrontWheel;
	public GameObject meshRearWheel;
	public Transform test;
	public bool isFrontWheelInAir = true;
	private bool forgeBlocked = true;
	private float stiffPowerGain;
	private float tmpMassShift;
	public AnimationCurve wheelbarRestrictCurve = new AnimationCurve(
		new Keyframe(0, 20),
		new Keyframe(100, 1)
	);
    public bool crashed = false;

	public float crashAngle01;
	public float crashAngle02;
	public float crashAngle03;
	public float crashAngle04;
    public float testt;
	public Transform CoM; 
	public float normalCoM;
	public float CoMWhenCrahsed;
	public Transform rearPendulumn;							//Pendulumn of rear suspension

	public Transform steeringWheel; 							//Aesthetical thing
	public Transform suspensionFront_down;						//Front suspension body needs to be aligned with wheel

	private float normalFrontSuspSpring;							//NON-ESP front suspension spring force when idle
	private float normalRearSuspSpring;							//NON-ESP rar suspension spring force when idle
	private float baseDistance;									//Distance between front and rear wheel
	private float tempMaxWheelAngle;								//Max wheel angle according WheelBarRestrictCurve
	private float wheelPossibleAngle;							//Max possible wheel angle
	public float bikeSpeed;										//Calculates bike speed (KM/H)
	public bool isReverseOn;										//Returns if bike is moving backwards
	public float frontBrakePower;
	public float EngineTorque;
	public float airRes = 0;
	private Vector3 wheelCCenter;									//Used for WheelCollider - Mesh alignment
	private RaycastHit hit;

	//Engine properties
	public float MaxEngineRPM; 										//Final gear maximum RPM for the bike
	public float EngineRedline; 									//After this, you will go above max RPM
	public float MinEngineRPM; 										//RPM that bike will stabilize at, when you let go of the gas pedal
	public static float EngineRPM; 								//Current engine RPM is calculated by real rear wheel RPM multiplied current gear ratio
	public float[] GearRatio; 										//Gear ratios for all 6 gears. Differs for each gear
	public int CurrentGear;



	GameObject ctrlHub; 											//For gettin' Inputs
	controlHub outsideControls; 									//Controls script
	bool ESP; 														//If bike anywhere on z axis it should stabilize
	public bool KarliAlan; 
	public bool frenActive; 
	private int AppropriateGear;
	bool  ResFren =true;
	private float senss;
	public float frenKuvveti=1200;
	private bool spa;

	public GameObject Driver;
	public GameObject cameraAgain;
	public Transform[] cheacPoints;
	public Logic_anim logic;
	public GameObject gameSenario;
	void Start () {

		ctrlHub = GameObject.Find ("gameScenario"); 				//Getting object to get Inputs
		outsideControls = ctrlHub.GetComponent<controlHub>(); 	//Getting script to get Inputs



		// The tensor is read before the centre of mass moves and written back after, so rotation
		// keeps the inertia of the original layout.
		Vector3 tmpInertTensor = this.GetComponent<Rigidbody>().inertiaTensor; 	//Does not recognize x and z (https://docs.unity3d.com/ScriptReference/Rigidbody-inertiaTensor.html)
		this.GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z); //Centre of Mass moved for esthetics
		GetComponent<Rigidbody> ().inertiaTensor = tmpInertTensor; 								// Done
		this.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
		// Scaled once at start, so the inspector value is twenty times smaller than the applied
		// torque.
		EngineTorque = EngineTorque * 20; // Multiply by 20 for best performance
		frontBrakePower = frontBrakePower * 30;
		normalRearSuspSpring = coll_rearWheel.suspensionSpring.spring; 							// Needed for Esp mode
		normalFrontSuspSpring = coll_frontWheel.suspensionSpring.spring; 						// Needed for Esp mode


		//baseDistance is a sweet and easy way to find distance between front and rear wheel. Source: http://wiki.unity3d.com/index.php?title=Bike
		baseDistance = coll_frontWheel.transform.localPosition.z -coll_rearWheel.transform.localPosition.z; 	

		// Any other stored value leaves senss at 0, which keeps the steer angle at 0.
		if (PlayerPrefs.GetInt ("sens") == 0) {
			senss = 0.5f;
		} else if (PlayerPrefs.GetInt ("sens") == 1) {
			senss = 1;
		} else if (PlayerPrefs.GetInt ("sens") == 2) {
			senss = 2;
		}
	}


	void FixedUpdate () {

		if (outsideControls.restartBike) Restart();		// the L key restarts the bike while it is held
		//Engine

		EngineRPM = (coll_rearWheel.rpm) * GearRatio[CurrentGear];
		// Above the redline the reading is replaced by MaxEngineRPM, not clamped to the redline:
		// with redline 9000 and max 10000, a reading of 9500 becomes 10000.
		if(EngineRPM > EngineRedline) {															// This makes sure that if Red line RPM has reached
																// Full gas wont give more torque. Which is irl result
			EngineRPM = MaxEngineRPM;															// Stabilizes at the end of red line
		}

		//Makes sure that bike is in ESP condition
		ESP = outsideControls.ESPMode;
		// Visuals are placed first because the suspension and mesh corrections below read the y
		// the wheel mesh was just given.
		ApplyLocalPositionToVisuals (coll_frontWheel);											// ESP'd frontwheel is ESP'd
		ApplyLocalPositionToVisuals (coll_rearWheel); 											// And rear wheel
		suspensionFront_down.transform.localPosition = new Vector3(suspensionFront_down.transform.localPosition.x, 	// Correction of suspension
			meshFrontWheel.transform.localPosition.y-0.15f, suspensionFront_down.transform.localPosition.z);	// Suspension should follow mesh and WC
		// Pulls the front mesh back as the suspension extends: y = 0.35 gives a z shift of (0.35 -
		// 0.15 + 0.4) / 5 = 0.12.
		meshFrontWheel.transform.localPosition = new Vector3(meshFrontWheel.transform.localPosition.x, 			// Correction of mesh
			meshFrontWheel.transform.localPosition.y, meshFrontWheel.transform.localPosition.z - ((meshFrontWheel.transform.localPosition.y-0.15f+0.4f) / 5)); // Mesh (not WC) should follow path

		if(!crashed){
		// 42 m/s with airRes 1 gives a drag of 0.2. Angular drag grows from 7 by 1 per 20 m/s.
		GetComponent<Rigidbody>().drag = (GetComponent<Rigidbody>().velocity.magnitude/210f)*airRes;
		GetComponent<Rigidbody> ().angularDrag = 7+(GetComponent<Rigidbody>().velocity.magnitude/20);    // Slows down flip
		}

		if(coll_frontWheel.rpm > 0){
			// The sign comes from the front wheel rpm, so a stopped wheel reads as negative. 10
			// m/s gives 36.0 km/h, rounded to one decimal.
			bikeSpeed = Mathf.Round(GetComponent<Rigidbody> ().velocity.magnitude * 3.6f * 10) * 0.1f;
		}else {
			
			bikeSpeed = -Mathf.Round(GetComponent<Rigidbody> ().velocity.magnitude * 3.6f * 10) * 0.1f;
		}

		if ((!crashed&& outsideControls.Vertical > 0) && !isReverseOn ) {
			ResFren = false;
			coll_frontWheel.brakeTorque = 0;
			coll_rearWheel.brakeTorque = 0;
			coll_rearWheel.motorTorque = EngineTorque * outsideControls.Vertical ;
						CoM.localPosition = new Vector3(CoM.localPosition.x, CoM.localPosition.y, tmpMassShift);
			CoM.localPosition = new Vector3(CoM.localPosition.x, normalCoM, CoM.localPosition.z);
			// Moving the CoM transform alone has no physical effect until it is copied into the
			// Rigidbody.
			this.GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);
		} else if((!crashed&& outsideControls.Vertical < 0) && !isReverseOn)
		{
			// Reverse only between -2 and 1 km/h, at 1/20 of the throttle torque; at -2 km/h or
			// below the motor stops, which caps reverse speed.
			if(bikeSpeed < 1f){
				if(bikeSpeed > -2f){
				     coll_rearWheel.motorTorque = EngineTorque * outsideControls.Vertical /20f;
				}else{
					coll_rearWheel.motorTorque = 0;
				}
			}
			else if (bikeSpeed >= 0){
				coll_frontWheel.brakeTorque = frenKuvveti;
				coll_rearWheel.brakeTorque = frenKuvveti;
				coll_rearWheel.motorTorque = 0;
				coll_frontWheel.motorTorque = 0;
				CoM.localPosition = new Vector3(CoM.localPosition.x, normalCoM, CoM.localPosition.z);
						}

		}

		// The default curve allows 20 degrees at rest and 1 degree at 100 km/h. At rest, full
		// input and senss 2 give 40 degrees.
		tempMaxWheelAngle = wheelbarRestrictCurve.Evaluate (bikeSpeed);
		if (!crashed && outsideControls.Horizontal != 0) { // Turning left and right
			coll_frontWheel.steerAngle = tempMaxWheelAngle * outsideControls.Horizontal * senss;
		}

		else 
			coll_frontWheel.steerAngle = 0;

		this.steeringWheel.rotation = coll_frontWheel.transform.rotation * Quaternion.Euler (0, coll_frontWheel.steerAngle, coll_frontWheel.transform.rotation.z);

		// Coasting releases all torque and resets the centre of mass. Braking with the front wheel
		// in the air also lands here, even when crashed.
		if((!crashed && outsideControls.Vertical == 0 && outsideControls.rearBrakeOn == false) || (outsideControls.Vertical <0 && isFrontWheelInAir == true )){

				CoM.localPosition = new Vector3(CoM.localPosition.x, normalCoM,  CoM.localPosition.z);
				CoM.localPosition = new Vector3(CoM.localPosition.x, CoM.localPosition.y, tmpMassShift );


				coll_frontWheel.motorTorque = 0;
				coll_frontWheel.brakeTorque = 0;
				coll_rearWheel.motorTorque = 0;
				coll_rearWheel.brakeTorque = 0; 
				this.GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);	
			}	
			// The scale of test doubles as flag storage: x is 1 while the front wheel is airborne,
			// y is 1 once crashed, and a z of 1 forces a crash with the centre of mass raised to
			// 1.
			if (test.localScale.z == 1) {
				this.GetComponent<Rigidbody> ().drag = 0.1f;
				this.GetComponent<Rigidbody> ().angularDrag = 0.01f;

				crashed = true;
				test.localScale = new Vector3(test.localScale.x, 1, test.localScale.z);
				CoM.localPosition = new Vector3(0,1,0);
				this.GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);
			}		

			// The tip-over test runs only while the front wheel touches ground, using the flag set
			// by ApplyLocalPositionToVisuals earlier in this step. localEulerAngles.z lies in
			// 0..360, so a band such as 60..300 catches a lean past 60 degrees to either side.
			if(!isFrontWheelInAir){
				if (transform.localEulerAngles.z >= crashAngle01 && transform.localEulerAngles.z <= crashAngle02 ) {
					this.GetComponent<Rigidbody> ().drag = 0.1f;
					this.GetComponent<Rigidbody> ().angularDrag = 0.01f;
					crashed = true;
					test.localScale = new Vector3(test.localScale.x, 1, test.localScale.z);
					CoM.localPosition = new Vector3(0,CoMWhenCrahsed,0);
				this.GetComponent<Rigidbody> ().centerOfMass = new Vector3 (CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);
				}

			}
			if (crashed == true) {
			coll_rearWheel.motorTorque = 0;
		}
				// Runs after the throttle branch, so holding Space wins over acceleration in the
				// same step.
				if (Input.GetKey (KeyCode.Space)){
					frenActive = true;
					coll_rearWheel.motorTorque = 0;
					coll_frontWheel.motorTorque = 0;
					coll_rearWheel.brakeTorque = frenKuvveti;
					coll_frontWheel.brakeTorque = frenKuvveti;
				}
				else
					frenActive = false;
				// Checked last so it overrides every brake value set above. ResFren is set by
				// Spawn and cleared only by throttle, so after a respawn the front wheel stays
				// locked until the player accelerates.
				if(ResFren)
				coll_frontWheel.brakeTorque =1000000000000000;
				}

	public void Restart(){
		
		transform.GetChild(2).gameObject.SetActive(true);
		Spawn();
		GetComponent<Rigidbody>().velocity *= -1;


		// Refills stamina to its full value.
		gameSenario.GetComponent<keyboardControls>().Stamia = gameSenario.GetComponent<keyboardControls>().eski;
	}

	void ApplyLocalPositionToVisuals(WheelCollider collider) {
		Transform visualWheel;
		visualWheel = collider.transform.GetChild(0); //First child must always be the mesh !! If there is something wrong with Wheels !! Check this.

		wheelCCenter = collider.transform.TransformPoint(collider.center);

		// Ray length is suspension travel plus radius, so a miss means the wheel hangs at full
		// extension.
		if (Physics.Raycast(wheelCCenter, -collider.transform.up, out hit, collider.suspensionDistance + collider.radius)) //Checks out if mesh hit the floor
		{
			visualWheel.transform.position = hit.point + (collider.transform.up * collider.radius); // Makes wheel go up

			// The front wheel is recognised by object name; renaming it stops airborne detection
			// and crash checks.
			if (collider.name == "coll_front_wheel") { 													// Only the front wheel is checked for being in air

					isFrontWheelInAir = false;
				test.localScale = new Vector3(0, test.localScale.y, test.localScale.z);
			}


		}
		else
		{
			visualWheel.transform.position = wheelCCenter - (collider.transform.up * collider.suspensionDistance); // Suspension gets stretched down to its limits


			if (collider.name == "coll_front_wheel") { // Only the front wheel is checked for being in air
				isFrontWheelInAir = true;
				test.localScale = new Vector3(1, test.localScale.y, test.localScale.z);
			}

		}
		Vector3 position;
		Quaternion rotation;
		collider.GetWorldPose(out position, out rotation);
		visualWheel.localEulerAngles = new Vector3(visualWheel.localEulerAngles.x, collider.steerAngle - visualWheel.localEulerAngles.z, visualWheel.localEulerAngles.z);
		// In FixedUpdate deltaTime is the fixed step. At 0.02 s, 400 rpm turns the mesh 48
		// degrees per call (rpm times 6 is degrees per second).
		visualWheel.Rotate(collider.rpm * 6f * Time.deltaTime, 0, 0);	//And roll with rpm

	}

	public void Spawn() {
		
		var checkIndex = PlayerPrefs.GetInt("check");

		this.GetComponent<sesControl>().crashed =false;
		GameObject ragdoll = GameObject.Find ("adam3-(Clone)");
		Destroy(ragdoll);
		Driver.SetActive(true);
		cameraAgain.SetActive(true);
		try{
			if(outsideControls.fullRestartBike == true)
			{
				transform.position = new Vector3 (0, 1, -11);
			transform.rotation = Quaternion.Euler (0, 0, 0);}
		}catch(Exception e ){}
		crashed= false;
		// Zeroing the scale clears both the airborne and the crashed flags.
		test.localScale = new Vector3(0, 0, 0);
		// The "check" index must be within cheacPoints; if unset it reads 0, the first checkpoint.
		transform.position  = cheacPoints [checkIndex].position;
		transform.rotation = Quaternion.Euler(0, cheacPoints[checkIndex].eulerAngles.y, 0);	

		for (int a = 0; a < cheacPoints.Length; a++) {
			// Every checkpoint is made triggerable again.
			cheacPoints [a].GetComponent<checkpoint> ().once = true;
		}
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity =  Vector3.zero;
		CoM.localPosition = new Vector3 (0, -0.82f, 0);
		gameSenario.GetComponent<keyboardControls> ().enabled = true;

		coll_frontWheel.motorTorque = 0;
		// Large brake torques hold the bike still on the spawn point.
		coll_frontWheel.brakeTorque = 100000000;
		coll_rearWheel.motorTorque = 0;
		coll_rearWheel.brakeTorque = 1000000000;
		try{
		outsideControls.Vertical = 0;
			outsideControls.Horizontal = 0;}
		catch(Exception e ){}
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		this.GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);
			try{
				outsideControls.restartBike = false;}
			catch(Exception e ){}
		logic.ragdollLaunched = false;
		ResFren = true;
		}


}
