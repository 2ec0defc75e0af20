/*
 * Builds the game scene from the saved choices and scrolls its background. Start spawns the saved
 * car and puts the saved theme's textures on the stone and grass materials. It also copies engine
 * and tire table values into GameAttribute.instance and shows only the saved theme's terrain and
 * strip. Each frame after GameAttribute reports the game started, the first two children of the
 * active terrain move along x and each wraps behind the other, forming an endless loop.
 * ScrollBgState sets the direction.
 */
using UnityEngine;
using System.Collections;

public class mainController : MonoBehaviour {
	public GameObject[] cars;
	public Material stoneMat;
	public Texture[] stoneTex;
	public Material grassMat;
	public Texture[] grassTex;
	public GameObject[] terrains;
	public GameObject terrainPar;
	public GameObject cameraPar;
	public GameObject[] strip;
	public GameObject loadScreen;
	/// <summary>
	/// These are working copies of the two scrolled children's local positions. ScrollBG edits them
	/// and writes them back.
	/// </summary>
	private Vector3 strip1, strip2;

	/// <summary>
	/// All three flags start true, so the decreasing-x branch runs until ScrollBgState is called.
	/// </summary>
	private bool scrollRightMove = true;
	private bool scrollLeftMove = true;
	private bool scrollStopMove = true;
	private bool firstTimeIn = true;
	private int stripDistance = 600;
	/// <summary>
	/// When a strip's x reaches -1000 it jumps to the other strip's x + 600. For example, strips at
	/// -1000 and -400 become 200 and -400.
	/// </summary>
	private float TargetRight = -1000;
	private float TargetLeft = 133.6f;
	public static mainController instance;
	// Use this for initialization
	void Start () {
		// initTire and initEngine dereference GameAttribute.instance, so it must be assigned
		// before this Start runs.
		instance = this;
		initCar ();
		initThemes();
		initEngine ();
		initTire ();
	    initterrains ();
	}
	/// <summary>
	/// Re-applies the car, theme, engine and tire without touching the terrains. Each run
	/// instantiates another car.
	/// </summary>
	IEnumerator start(){
		initCar ();
		initThemes();
		initEngine ();
		initTire ();
		yield return 0;
	}
	void initterrains(){
		for (int i=0; i<terrains.Length; i++) {
			if(gameDb.getTheme()== i){
				terrains[i].SetActive(true);
				strip[i].SetActive(true);
			}else{
				terrains[i].SetActive(false);
				strip[i].SetActive(false);
			}
		}
		// Positions are read after activation, which needs the active terrain to have at least two
		// children.
		strip1= terrains [gameDb.getTheme()].transform.GetChild (0).transform.localPosition;
		strip2= terrains [gameDb.getTheme()].transform.GetChild (1).transform.localPosition;
	}
	void initTire(){
		// Indexed by the saved tire level 0 to 3. For example, level 2 gives minSpeed 20 and
		// maxSpeed 40.
		float[] values = {10f,15f,20f,25f};
		float[] values2 = {20f,30f,40f,50f};
		GameAttribute.instance.minSpeed=values [gameDb.getTire ()];
		GameAttribute.instance.maxSpeed=values2 [gameDb.getTire ()];
	}
	void initEngine(){
		// lifeVal falls with each level, from 0.09 at level 0 to 0.05 at level 3.
		float[] values ={0.09f,0.07f,0.06f,0.05f};
		GameAttribute.instance.lifeVal=values [gameDb.getEngine ()];
	}
	void initThemes(){
		stoneMat.mainTexture = stoneTex [gameDb.getTheme ()];
		grassMat.mainTexture = grassTex [gameDb.getTheme ()];
	}

	public void Button(){
		StartCoroutine (start());
	}
	void initCar(){
	    Quaternion rotationCar = Quaternion.Euler(0 ,90, 0);
		Instantiate (cars [gameDb.getCurCar()], new Vector3 (0, 2f, 5f),rotationCar);
	}
	// Update is called once per frame
	void Update () {
		ScrollBG ();
	}
	void ScrollBG(){
		if (GameAttribute.instance.isGameStart) {
			if(scrollRightMove){
				
				if(terrains[gameDb.getTheme()].transform.GetChild(0).transform.localPosition.x<=TargetRight){
					strip1.x=terrains[gameDb.getTheme()].transform.GetChild(1).transform.localPosition.x+stripDistance;
				}else{
					strip1.x-=GameAttribute.instance.bgSpeed;
				}
				if(terrains[gameDb.getTheme()].transform.GetChild(1).transform.localPosition.x<=TargetRight){
					strip2.x=terrains[gameDb.getTheme()].transform.GetChild(0).transform.localPosition.x+stripDistance;
				}else{
					strip2.x-=GameAttribute.instance.bgSpeed;
				}
			}else  if(scrollLeftMove){
				if(terrains[gameDb.getTheme()].transform.GetChild(0).transform.localPosition.x>=TargetLeft){
					strip1.x=terrains[gameDb.getTheme()].transform.GetChild(1).transform.localPosition.x-stripDistance;
				}else{
					// The increasing-x direction moves at half of bgSpeed, and wraps at 133.6 to
					// the other strip's x - 600.
					strip1.x+=GameAttribute.instance.bgSpeed/2;
				}
				if(terrains[gameDb.getTheme()].transform.GetChild(1).transform.localPosition.x>=TargetLeft){
					strip2.x=terrains[gameDb.getTheme()].transform.GetChild(0).transform.localPosition.x-stripDistance;
				}else{
					strip2.x+=GameAttribute.instance.bgSpeed/2;
				}
			}
			else if(scrollStopMove){
			}
			// Writes back every frame once the game has started; in stop mode the copies are
			// unchanged, so nothing moves.
			terrains [gameDb.getTheme ()].transform.GetChild (0).transform.localPosition = strip1;
			terrains [gameDb.getTheme ()].transform.GetChild (1).transform.localPosition = strip2;
		}
	}
	/// <summary>
	/// 0 selects the decreasing-x scroll, 1 the half-speed increasing-x scroll and 2 stops. Any
	/// other value leaves the flags as they were.
	/// </summary>
	public void ScrollBgState(int state){
		if(state==0){
			scrollRightMove=true;
			scrollLeftMove=false;
			scrollStopMove=false;
		}else
		if(state==1){
			scrollRightMove=false;
			scrollLeftMove=true;
			scrollStopMove=false;
		}else
		if(state==2){
			scrollRightMove=false;
			scrollLeftMove=false;
			scrollStopMove=true;
		}
	}
}
