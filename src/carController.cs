/*
 * Drives a physics car on four WheelColliders and keeps a camera following it. Each FixedUpdate
 * copies the collider poses onto the wheel meshes and writes distance and background speed to
 * GameAttribute. It then runs braking or driving according to brkPress and accPress, which are
 * public and set from outside this class. If neither accPress is set nor mouse button 0 is held,
 * the coasting state applies. Ground checks choose between putting torque on the wheels and
 * pitching the body while airborne. Start sets the static instance and needs
 * GameAttribute.instance and a "CameraControll" object to exist already.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class carController : MonoBehaviour {

	private const int back = 0;
	private const int front = 1;
	private const int side = 2;
	/// <summary>
	/// The wheel colliders that carry the physics; only the rear pair ever receives motor torque.
	/// </summary>
	public WheelCollider frontL, frontR, backL, backR;   
	public GameObject frontwheelL, frontwheelR, backwheelL, backwheelR;   
	private Vector3 frontPosL,frontPosR,backPosL,backPosR;
	private Quaternion frontRotL,frontRotR,backRotL,backRotR;
	public GameObject accParticlesHigh;
	public GameObject accParticlesLow;
	
	
	Button left, Right, brk , jump , cameraBut;
	[HideInInspector] public bool Startjerk;
	[HideInInspector] public  bool rightRotate, brkPress , accPress, revPress;

	GameObject camera ;
	/// <summary>
	/// Counts fixed steps spent braking on the ground. Once it passes 20, braking becomes
	/// reversing. accDisable and brkDisable reset it to 0.
	/// </summary>
	private int  cnt;
	private float x;
	private Rigidbody rg;
	private float off;
	public Vector3 heroPos;
	public static carController instance;
	private float airCnt;
	/// <summary>
	/// Added to the camera's z position every fixed step, so its value is a per-step speed and not
	/// an offset. Because the coasting and accelerating paths keep adding to it, the zoom speeds up
	/// the longer either state lasts.
	/// </summary>
	[HideInInspector] public float camZoomOff;

	private int camaraView;
	private float jumpDirection;
	private float motor;


	private float mtr = 5f;
	private float rev = 5f;
	private float xang = 1f;
	
	void Start () {
		instance = this;
		camera = GameObject.Find("CameraControll");
		rg = GetComponent<Rigidbody>();
		// Moves the centre of mass to 0.2 above the body's origin. That changes how easily the
		// body tips when torque is applied in the air.
		rg.centerOfMass = new Vector3(0f,0.2f,0f);
		accParticlesLow.active = true;
		GameAttribute.instance.isGameStart = true;
	}

	
		/// <summary>
		/// Runs once per physics step, so any counters and step sizes in here are measured per
		/// fixed step and not per rendered frame.
		/// </summary>
		void FixedUpdate(){
		WheelRotate ();
		// Negative x positions are ignored, so the distance never drops below its last
		// non-negative value while the car is behind the origin.
		if(transform.position.x >= 0)
			GameAttribute.instance.distance = transform.position.x;

		heroPos = transform.position;
		// Background speed follows the front-left wheel's rpm. For example, 1000 rpm gives 2, and
		// reversing gives a negative value.
		GameAttribute.instance.bgSpeed = frontL.rpm/500;




		// A game over forces the braking path even with no input, so the car stops by itself.
		if (brkPress || GameAttribute.instance.isGameOver) {
			breakEnable ();
		}

		if(accPress ){
			accEnable();
		}


		// Pins the car to z = 5 so it stays on the 2D track even when physics pushes it sideways.
		transform.position = new Vector3(transform.position.x,transform.position.y,5);

		// The camera sits 15 units ahead in x and 2.6 units up. Past z = 10 it snaps back to 10;
		// otherwise it moves by camZoomOff.
		if(camera.transform.position.z > 10){
			camera.transform.position = new Vector3 (transform.position .x + 15,transform.position.y + 2.6f,10);
		}else{
			camera.transform.position = new Vector3 (transform.position .x + 15,transform.position.y + 2.6f,camera.transform.position.z + camZoomOff);
		}

		// Coasting state: accDisable runs every step, and the camera keeps drifting back until its
		// z passes 10.
		if (!Input.GetMouseButton (0) && !accPress) {
			accDisable ();
			if(camera.transform.position.z <= 10){
				camZoomOff = camZoomOff + .0002f;
			}else{
				camZoomOff = 0f;
			}
		}
		
		// This comes after accDisable in the same step, so the 300 rear brake torque that
		// accDisable sets is cleared once the front-left wheel stops or turns backward.
		if(frontL.rpm <=0){
			backR.brakeTorque = 0;
			backL.brakeTorque = 0;
		}


	}

	/// <summary>
	/// Returns the x component of the body's rotation quaternion, not an angle in degrees.
	/// </summary>
	public float rotate(){
		return rg.rotation.x;
	}

		void breakEnable ()
		{
		// Only the front wheels are checked here. If both are off the ground, the body is pitched
		// instead of braking. Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02
		// s step this is a torque of 20000.
		if (!frontL.isGrounded && !frontR.isGrounded) {

			rg.AddRelativeTorque (Vector3.right * 1000000f * Time.deltaTime);

			} else {
				airCnt = 0;
			// Braking escalates. During the first 21 grounded steps (cnt from 0 to 20), all four
			// wheels are held with 10000 brake torque. After that, the rear wheels are driven
			// backward.
			if (cnt > 20) {
				
			// Mathf.Lerp clamps t to the range 0 to 1, so a t of 100 always returns the second
			// argument, 50 × maxSpeed. For example, a maxSpeed of 4 gives a reverse torque of 200.
			rev = Mathf.Lerp(100 * GameAttribute.instance.minSpeed,50 * GameAttribute.instance.maxSpeed,100);
			
				backL.motorTorque = -rev;
				backR.motorTorque = -rev;
				mtr = 0;
				backL.brakeTorque = 0;
				backR.brakeTorque = 0;
				frontL.brakeTorque = 0;
				frontR.brakeTorque = 0;
				mainController.instance.ScrollBgState(MainBG.backward);
			} else {
			
				backL.brakeTorque = 10000;
				backR.brakeTorque = 10000;
				frontL.brakeTorque = 10000;
				frontR.brakeTorque = 10000;
				backL.motorTorque = 0;
				backR.motorTorque = 0;
				frontL.motorTorque = 0;
				frontR.motorTorque = 0;
				mainController.instance.ScrollBgState(MainBG.idle);
				// During a game over the counter is frozen. From that point the car keeps braking
				// and does not start reversing, unless cnt had already passed 20.
				if(!GameAttribute.instance.isGameOver)
					cnt++;
			}
		}
		
		}



		void accEnable ()
		{	

		// Accelerating pulls the camera forward in the opposite direction to coasting, at one
		// tenth of the coasting rate per step, until its z drops below -2.
		if(camera.transform.position.z >= -2){
				camZoomOff = camZoomOff - .00002f;
			}else{
				camZoomOff = 0;
			}

		// Driving needs all four wheels on the ground, which is stricter than the front-only test
		// in breakEnable. Otherwise torque in the opposite direction to braking pitches the body.
		if (!IsWheelGround()) {
			
			rg.AddRelativeTorque (-Vector3.right * 1000000f * Time.deltaTime);

		} else {
			airCnt = 0;
			if(!accParticlesHigh.active)
				accParticlesHigh.active = true;
		  // A t of 1 makes Lerp return 50 × maxSpeed, so forward torque only depends on maxSpeed.
		  // A maxSpeed of 4 gives 200.
		  mtr  = Mathf.Lerp(50 * GameAttribute.instance.minSpeed,50 * GameAttribute.instance.maxSpeed,1);
			
			backL.motorTorque = mtr;
			backR.motorTorque = mtr;
			// Setting rev to zero here, and mtr to zero in breakEnable, makes whichever direction
			// was used last give way to the current one.
			rev = 0;
			mainController.instance.ScrollBgState(MainBG.forward);
			backL.brakeTorque = 0;
			backR.brakeTorque = 0;
			frontL.brakeTorque = 0;
			frontR.brakeTorque = 0;
			
		}

	}

	/// <summary>
	/// Coasting state: drive torque is removed and counters are cleared, but a light 300 brake is
	/// left on the rear wheels so the car slows down instead of rolling freely.
	/// </summary>
	public void accDisable(){
		accParticlesHigh.active = false;
		cnt = 0;
		off = 0;
		backL.motorTorque = 0;
		backR.motorTorque = 0;
		frontL.motorTorque = 0;
		frontR.motorTorque = 0;
		mtr = -10f;
		airCnt = 0;
		backL.brakeTorque = 300f; 
		backR.brakeTorque = 300f;
		frontL.brakeTorque = 0;
		frontR.brakeTorque = 0;

	}


	IEnumerator  Stop(){
		yield return new WaitForSeconds(5f);
		backL.brakeTorque = 0; 
	backR.brakeTorque = 0;
	}

	/// <summary>
	/// Clears every motor and brake torque and all counters, which leaves the car rolling freely.
	/// Unlike accDisable, it puts no brake on the rear wheels.
	/// </summary>
	public void brkDisable(){
		accParticlesHigh.active = false;
		cnt = 0;
		off = 0;
	
		backL.motorTorque = 0;
		backR.motorTorque = 0;
		frontL.motorTorque = 0;
		frontR.motorTorque = 0;
		rev = 0;
		airCnt = 0;

		frontL.brakeTorque = 0;
		frontR.brakeTorque = 0;
		backL.brakeTorque = 0; 
		backR.brakeTorque = 0;
	}
	/// <summary>
	/// Copies each collider's world position and rotation onto its visual mesh, because
	/// WheelColliders have no visible geometry of their own.
	/// </summary>
	public void WheelRotate(){
		backL.GetWorldPose(out backPosL, out backRotL);
		backR.GetWorldPose(out backPosR,out backRotR);
		frontL.GetWorldPose(out frontPosL, out frontRotL);
		frontR.GetWorldPose(out frontPosR, out frontRotR);
		frontwheelL.transform.position = frontPosL;
		frontwheelL.transform.rotation = frontRotL;
		frontwheelR.transform.position = frontPosR;
		frontwheelR.transform.rotation = frontRotR;
		// While Startjerk is set, the rear meshes follow the collider position but spin by a fixed
		// amount each step, not by the collider rotation.
		if (Startjerk) {
			backwheelL.transform.position = backPosL;
			backwheelL.transform.Rotate(-Vector3.left * 10000f * Time.deltaTime);
			backwheelR.transform.position = backPosR;
			backwheelR.transform.Rotate(-Vector3.left * 1000f * Time.deltaTime);
		} else {
			backwheelL.transform.position = backPosL;
			backwheelL.transform.rotation = backRotL;
			backwheelR.transform.position = backPosR;
			backwheelR.transform.rotation = backRotR;
		}

	}

	/// <summary>
	/// Returns true only when all four colliders report contact with the ground.
	/// </summary>
	public bool IsWheelGround(){
		if (backL.isGrounded && backR.isGrounded && frontL.isGrounded && frontR.isGrounded)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Logs the car's whole-number x position and the rear-left motor torque once a second for
	/// sixty seconds, then ends.
	/// </summary>
	IEnumerator min(){
		yield return new WaitForSeconds(1);
		print("1 sec " +    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("2 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("3 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("4 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("5 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("6 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("7 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("8 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("9 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("10 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("11 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("12 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("13 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("14 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("15 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("16 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("17 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("18 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("19 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("20 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("21 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("22 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("23 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("24 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("25 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("26 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("27 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("28 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("29 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("30 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("31 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("32 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("33 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("34 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("35 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("36 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("37 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("38 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("39 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("40 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("41 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("42 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("43 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("44 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("45 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("46 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("47 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("48 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("49 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("50 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("51 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("52 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("53 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("54 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("55 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("56 sec "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("57 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("58 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("59 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
		yield return new WaitForSeconds(1);
		print("60 sec  "+    (int)transform.position.x +" tireSpeed "+backL.motorTorque);
	
		
	}
}
