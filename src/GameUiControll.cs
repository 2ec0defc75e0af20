/*
 * Drives the in-game HUD every frame from GameAttribute's shared state. It shows distance against
 * the current theme's saved target and drains the fuel slider. It pays flip, air-time and level
 * rewards into both the run's coins and the saved total, and raises the best-distance board. When
 * fuel runs out or GameAttribute reports game over, it stores the theme's best distance, captures
 * a screenshot for the game-over panel and sets Time.timeScale to 0. Pause, resume, retry and
 * return to menu work through Time.timeScale and scene loads; Start needs GameAttribute.instance
 * already set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GameUiControll : MonoBehaviour {

	public Text Distance;
	public Text Coin;
	public Slider lifeSlider;
	public Image lifeSliderClor;
	public static GameUiControll instance;
	public GameObject gameOverScreen;
	[SerializeField]
	public GameObject[] gameOverSubScreen;
	public RawImage screenShot;
	public Button screenShotBut;
	[SerializeField]
	public Text[] gameOverText;
	public GameObject pauseScreen;
    public GameObject bottomPanel;
    public GameObject topPanel;
	public Toggle soundToggle;
	public Toggle soundToggleTop;
	[SerializeField]
	public GameObject loadScreen;
	public GameObject bestDistBoard;
	public TextMesh txtmesh;
	public GameObject bestTarget;
	public GameObject showLevelFinish;
	public GameObject fuelLowAlert;
	public GameObject marryChrismas;
	public Text Chrismas;
	[SerializeField]
	public GameObject[] mainCamera;
	public GameObject airTime;
	public Text airTimeText;
	public GameObject flip;
	public Text flipText;
	/// <summary>
	/// Slot 0 adds up air-time coins paid this run, slot 1 counts front flips and slot 2 counts
	/// back flips.
	/// </summary>
	private int[] flipCnt;
	public GameObject reward;
	public Text rewardText;

	private int chrisDistTarget;
	[HideInInspector]
	public string Video_Ad_Id = "ca-app-pub-0000000000000000/0000000000";
	[HideInInspector]
	public string Inters_Ad_Id ="ca-app-pub-0000000000000000/0000000000";

	private string[] txt;
	private Color[] Clr;
	[HideInInspector]
	public float fuelOff;
	/// <summary>
	/// Number of fuel pickups so far, held at 6 once reached, which picks the fuelOff step in
	/// setLifeBarValue.
	/// </summary>
	private int fuelCnt;
	private bool active;
	void Start () {

		// Allocated here because Update writes into it once the car leaves the ground.
		flipCnt = new int[3];
		instance = this;
		fuelOff = -0.022f;
		gameOverScreen.active = false;
		showLevelFinish.active = false;
		bestTarget.active = false;

		airTime.active = false;
		flip.active = false;

		Video_Ad_Id = "ca-app-pub-0000000000000000/0000000000";
		Inters_Ad_Id ="ca-app-pub-0000000000000000/0000000000";

		// Copies the rate that GameAttribute.init set (0.08), so GameAttribute's Start must
		// already have run.
		lifeVal = GameAttribute.instance.lifeVal;
		 bestDistBoard.active = false;


		lifeSliderClor.color = Color.green;
		Clr = new Color[] {Color.green,Color.red};
		 // Integer Range excludes the maximum, so this gives 100 to 299.
		 chrisDistTarget = Random.Range (100, 300);

		if (gameDb.getSound () == "true") {
						soundToggle.isOn = true;
						soundToggleTop.isOn = true;
				} else {
						soundToggle.isOn = false;
						soundToggleTop.isOn = false;
				}
				// A stored target of 0 means the theme has none yet, so each is seeded with 300.
				// The field initializer runs before Start, so levelTargetScore already holds that
				// value here.
				if (gameDb.getDisTarget1 () == 0) {
						gameDb.setDisTarget1 (levelTargetScore);
				}
				if (gameDb.getDisTarget2 () == 0) {
						gameDb.setDisTarget2 (levelTargetScore);
				}
				if (gameDb.getDisTarget3 () == 0) {
						gameDb.setDisTarget3 (levelTargetScore);
				}
				if (gameDb.getDisTarget4 () == 0) {
						gameDb.setDisTarget4 (levelTargetScore);
				}
				// Themes 0 to 3 map to targets 1 to 4; for example, a new run on theme 0 reads "0M
				// / 300M".
				if (gameDb.getTheme () == 0) {
						Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget1 () + "M";
				} else if (gameDb.getTheme () == 1) {
						Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget2 () + "M";
				} else if (gameDb.getTheme () == 2) {
						Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget3 () + "M";
				} else if (gameDb.getTheme () == 3) {
						Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget4 () + "M";
				}

	}
	/// <summary>
	/// Step by which a theme's target rises each time it is reached: 300, then 600, then 900.
	/// </summary>
	private int levelTargetScore = 300;
	private int[] arrayDist;
	/// <summary>
	/// False from landing until airTimeDisable runs 0.2 seconds later, so a quick bounce does not
	/// start a new air-time count at once.
	/// </summary>
	private bool airTimeFinish = true;
	private int cnt;
	/// <summary>
	/// Frames spent airborne in the current jump; landing resets it to 0.
	/// </summary>
	private int airCnt;
	/// <summary>
	/// Fractional coin total for the current jump, cut to a whole number when shown and when paid.
	/// </summary>
	private float airTimeCoins;
	private float lifeVal;
	/// <summary>
	/// All work stops once loadScreen is showing, which switchMainScreen sets just before the menu
	/// scene loads.
	/// </summary>
	void Update () {
		if (!loadScreen.active) {

						if (GameAttribute.instance.isGameStart) {
								TopPanelControll ();
								gameOverActivate ();

			bestDist ();

						}
				   soundManger();
		     // Escape on the game-over or pause screen goes back to the menu; otherwise it pauses.
		     if(Input.GetKeyDown(KeyCode.Escape))
			{
				if(gameOverScreen.active || pauseScreen.active)
				{
					switchMainScreen();
				
				}else
				{
					Time.timeScale = 0f;
					pauseScreen.active = true;
				}
			}
			if(!carController.instance.IsWheelGround() && GameAttribute.instance.isGameStart)
			{
				if(airTimeFinish)
				{

					// flip.active acts as a per-jump latch: it turns off only on landing, so each
					// jump pays at most one flip of 50 coins.
					if(carController.instance.rotate() >= 0.7f && !flip.active)
					{
						flip.active = true;
				
						flipText.text = "Front Flips +50 Coins ";
						GameAttribute.instance.coin = GameAttribute.instance.coin + 50;
						gameDb.setTotalCoin(gameDb.getTotalCoin() + 50);
						flipCnt[1]++;
					}else if(carController.instance.rotate() <= -0.7f && !flip.active)
					{
						flip.active = true;
					
						flipText.text = "Back Flips +50 Coins";
						GameAttribute.instance.coin = GameAttribute.instance.coin + 50;
						gameDb.setTotalCoin(gameDb.getTotalCoin() + 50);
						flipCnt[2]++;
					}
					// The first 11 frames in the air give nothing; after that each frame adds 0.5,
					// so 30 airborne frames show about 9 coins, from frame 100 on 0.7 and from
					// frame 150 on 0.9.
					if(airCnt <= 10){
						airTimeCoins = 0;
					}else if(airCnt >= 150){
						airTimeCoins = airTimeCoins + 0.9f;
						cnt++;
					}else if(airCnt >= 100){
						airTimeCoins = airTimeCoins + 0.7f;
						cnt++;
					}else if(airCnt >= 10){
						if(!airTime.active)
						{
							airTime.active = true;
						}
						
						airTimeCoins = airTimeCoins + 0.5f;
						cnt++;
					}
					airCnt++;
					if(cnt >= 0){
						cnt = 0;
						airTimeText.text = "AirTime + "+(int)airTimeCoins+" Coins";
					}
				}
			}else{
				// On landing, the accumulated coins are truncated and paid. For 120 airborne
				// frames: 0 for frames 0 to 10, 89 × 0.5 = 44.5 for frames 11 to 99 and 20 × 0.7 =
				// 14 for frames 100 to 119. That gives 58.5, paid as 58.
				if(airCnt != 0 && carController.instance.IsWheelGround() && GameAttribute.instance.isGameStart)
				{
					airCnt = 0;
			
					flip.active = false;
					airTimeFinish = false;
					// Started by name, so the string must match the method airTimeDisable.
					StartCoroutine("airTimeDisable");
					GameAttribute.instance.coin = GameAttribute.instance.coin + (int)airTimeCoins;
					gameDb.setTotalCoin(gameDb.getTotalCoin() + (int)airTimeCoins);
					flipCnt[0] = flipCnt[0] + (int)airTimeCoins;
					airTimeCoins = 0;
				}
			}

		}
	}
	
	/// <summary>
	/// Fires once the distance comes within 50 of the theme's saved best, so a best of 500 triggers
	/// at 450. A best of 0 means no record and shows nothing. The board stays active afterwards, so
	/// it appears once per scene.
	/// </summary>
	private void bestDist()
	{

		if (gameDb.getTheme() == 0) {
						

			if (gameDb.getBestDist1 () - 50 <= GameAttribute.instance.distance && !bestDistBoard.active && gameDb.getBestDist1 () != 0)
			{
				bestDistBoard.active = true;
				txtmesh.text = ""+gameDb.getBestDist1 ()+"M";
				// Theme 0 places the board 100 ahead of the car and 10 above camera 0. The other
				// themes place it 50 ahead and keep its height.
				bestDistBoard.transform.position = new Vector3 (carController.instance.heroPos.x+100f, mainCamera[0].transform.position.y + 10f, bestDistBoard.transform.position.z);
				StartCoroutine ("bestTargetText");

			}
				}else if(gameDb.getTheme() == 1)
				{
if (gameDb.getBestDist2 () - 50 <= GameAttribute.instance.distance && !bestDistBoard.active && gameDb.getBestDist2 () != 0) {
			

				    			bestDistBoard.active = true;
								txtmesh.text = "" + gameDb.getBestDist2 () + "M";
				bestDistBoard.transform.position = new Vector3 (carController.instance.heroPos.x + 50f, bestDistBoard.transform.position.y, bestDistBoard.transform.position.z);
				StartCoroutine ("bestTargetText");
						}
				}else if(gameDb.getTheme() == 2)
				{
if (gameDb.getBestDist3 () - 50 <= GameAttribute.instance.distance && !bestDistBoard.active && gameDb.getBestDist3 () != 0) {
			

				    			bestDistBoard.active = true;
								txtmesh.text = "" + gameDb.getBestDist3 () + "M";
				bestDistBoard.transform.position = new Vector3 (carController.instance.heroPos.x + 50f, bestDistBoard.transform.position.y, bestDistBoard.transform.position.z);
				StartCoroutine ("bestTargetText");
						}
				}else if(gameDb.getTheme() == 3)
				{
if (gameDb.getBestDist4 () - 50 <= GameAttribute.instance.distance && !bestDistBoard.active && gameDb.getBestDist4 () != 0) {
			

				    			bestDistBoard.active = true;
								txtmesh.text = "" + gameDb.getBestDist4 () + "M";
				bestDistBoard.transform.position = new Vector3 (carController.instance.heroPos.x + 50f, bestDistBoard.transform.position.y, bestDistBoard.transform.position.z);
				StartCoroutine ("bestTargetText");
						}
				}
	}

	/// <summary>
	/// Shows the target banner for 3 seconds after a 2-second delay. WaitForSeconds uses scaled
	/// time, so a pause holds the sequence.
	/// </summary>
	private IEnumerator bestTargetText()
	{
		yield return new WaitForSeconds(2.0f);
		bestTarget.active = true;
		bestTarget.GetComponent<UIAnimation>().ZoomIn(10);
		yield return new WaitForSeconds(1.5f);
		bestTarget.GetComponent<UIAnimation>().ZoomOut(0.1f);
		yield return new WaitForSeconds(1.5f);
		bestTarget.active = false;



	}
	private IEnumerator airTimeDisable()
	{
		yield return new WaitForSeconds(0.2f);

		airTime.active = false;
		airTimeFinish = true;

	}

	/// <summary>
	/// Restores timeScale first, because pause and game over leave it at 0, and showing loadScreen
	/// stops Update from running game logic while the menu scene loads.
	/// </summary>
	public void switchMainScreen()
	{
			Time.timeScale = 1;
			gameDb.setScreen("menu");
			SoundManager.instance.Resume();
			loadScreen.active = true;
			 Application.LoadLevel("menuScene");
	}

	public void acessLeaderBoard()
	{
		LeaderBoardControll.instance.viewLeaderBorad ();
	}

	/// <summary>
	/// Runs once per game over: clearing isGameStart at the end stops Update from calling it again
	/// before subScreens turns the game-over screen on.
	/// </summary>
	private void gameOverActivate()
	{
		if (GameAttribute.instance.isGameOver && !gameOverScreen.active) {
						gameOverText [0].text = "" + GameAttribute.instance.coin;
						gameOverText [1].text = "" + gameDb.getTotalCoin ();
						gameOverText [2].text = "" + (int)GameAttribute.instance.distance;
			gameOverText [5].text = "+" + flipCnt[0];
			gameOverText [6].text = "" + flipCnt[1];
			gameOverText [7].text = "" + flipCnt[2];
						SoundManager.instance.Stop ();
						// The saved best changes only when this run's whole-metre distance beats
						// it.
						if (gameDb.getTheme () == 0) {
								if (gameDb.getBestDist1 () < (int)GameAttribute.instance.distance) {
										gameDb.setBestDist1 ((int)GameAttribute.instance.distance);
								}
								gameOverText [3].text = "" + gameDb.getBestDist1 ();
						} else if (gameDb.getTheme () == 1) {
								if (gameDb.getBestDist2 () < (int)GameAttribute.instance.distance) {
										gameDb.setBestDist2 ((int)GameAttribute.instance.distance);
								}
								gameOverText [3].text = "" + gameDb.getBestDist2 ();
						} else if (gameDb.getTheme () == 2) {
								if (gameDb.getBestDist3 () < (int)GameAttribute.instance.distance) {
										gameDb.setBestDist3 ((int)GameAttribute.instance.distance);
								}
								gameOverText [3].text = "" + gameDb.getBestDist3 ();
						} else if (gameDb.getTheme () == 3) {
								if (gameDb.getBestDist4 () < (int)GameAttribute.instance.distance) {
										gameDb.setBestDist4 ((int)GameAttribute.instance.distance);
								}
								gameOverText [3].text = "" + gameDb.getBestDist4 ();
						}
						// The reason comes from the fuel slider: exactly 0 means out of fuel, and
						// any other value reports a broken vehicle.
						if (lifeSlider.value == 0) {
								gameOverText [4].text = "OUT OF FUEL";
						} else {
								gameOverText [4].text = "VECHILE BROKEN";
						}
						topPanel.active = false;
                         bottomPanel.active = false;
						StartCoroutine ("subScreens");

						GameAttribute.instance.isGameStart = false;
				}
	

	}
	/// <summary>
	/// Moves camera 0 to the car's height beside camera 1, then takes the screenshot. Waiting for
	/// the end of the frame lets ReadPixels copy the finished image into the panel's texture.
	/// </summary>
	private IEnumerator subScreens()
	{
		mainCamera [0].transform.position = new Vector3 (mainCamera [1].transform.position.x+10, carController.instance.heroPos.y, mainCamera [1].transform.position.z);
				yield return new WaitForSeconds (0.05f);
				yield return new WaitForEndOfFrame ();
				Texture2D tex = new Texture2D (Screen.width, Screen.height);
				tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
				tex.Apply ();
				this.screenShot.texture = tex;


		if (!gameOverScreen.active) {
						gameOverScreen.active = true;
				}

				screenShotBut.GetComponent<UIAnimation> ().ZoomIn (0.5f);
				gameOverSubScreen [0].active = true;
				gameOverSubScreen [1].active = false;



				yield return new WaitForSeconds (3f);
		// The counter runs 0, 1, 2, 3, so the interstitial shows on every fourth game over and the
		// counter resets to 0.
		if (gameDb.getAdCnt () == 3) {
						gameDb.setAdCnt (0);
						MobileAds.instance.ShowInterstitial ();
				} else {
						gameDb.setAdCnt (gameDb.getAdCnt () + 1);
				}
				gameOverSubScreen [1].active = true;
		gameOverSubScreen [0].active = false;
		// Freezes the game under the results panel; retry, resume and menu each set timeScale back
		// to 1.
		Time.timeScale = 0f;

	}
	/// <summary>
	/// Updates the labels and drains fuel. The slider's colour shows the fuel level: red with an
	/// alert at 0.3 or less, yellow-green at 0.6 or less, otherwise green with the alert hidden.
	/// </summary>
	private void TopPanelControll()
	{

		if (GameAttribute.instance.isGameStart) {
						if (gameDb.getTheme () == 0) {
								Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget1 () + "M";
						} else if (gameDb.getTheme () == 1) {
								Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget2 () + "M";
						} else if (gameDb.getTheme () == 2) {
								Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget3 () + "M";
						} else if (gameDb.getTheme () == 3) {
								Distance.text = "" + (int)GameAttribute.instance.distance + "M / " + gameDb.getDisTarget4 () + "M";
						}
						Coin.text = "" + GameAttribute.instance.coin;

						// Scaled by frame time, so drain is per second; at 0.058 per second a 60
						// fps frame removes about 0.00097.
						lifeSlider.value -= Time.deltaTime * (lifeVal +fuelOff);

						if (lifeSlider.value <= 0.3f) {
								
												lifeSliderClor.color = Color.red;
				// The beeps start only on the frame the alert first appears, since the alert is
				// switched on just after; an empty slider gets no beeps.
				if(!fuelLowAlert.active & !(lifeSlider.value == 0))
				{
					StartCoroutine("soundBettery");

				}
							
								fuelLowAlert.active = true;
						} else if (lifeSlider.value <= 0.6f) {
								lifeSliderClor.color =  new Color(174f / 255f, 255f / 255f, 0f);
							
						} else {
								lifeSliderClor.color = Color.green;
								fuelLowAlert.active = false;
						}
				}

		// Exact zero relies on Slider clamping its value to its minimum, taken here to be 0.
		if (lifeSlider.value == 0) {
			
			lifeSlider.gameObject.active = false;
						print ("finish Battery");
             	StartCoroutine(GameOver());

				}

		// Reaching the target raises it by 300 and pays a reward, so a target of 300 met at 300 m
		// becomes 600.
		if (gameDb.getTheme() == 0) {
						if (gameDb.getDisTarget1 () <= GameAttribute.instance.distance) {
				gameDb.setDisTarget1(gameDb.getDisTarget1() + levelTargetScore);
				StartCoroutine("LevelFinishText");
						}
				}else if(gameDb.getTheme() == 3)
				{
						if (gameDb.getDisTarget4 () <= GameAttribute.instance.distance) {
				gameDb.setDisTarget4(gameDb.getDisTarget4() + levelTargetScore);
				StartCoroutine("LevelFinishText");
						}

						
				}
				else if(gameDb.getTheme() == 1)
				{

						if (gameDb.getDisTarget2 () <= GameAttribute.instance.distance) {
				gameDb.setDisTarget2(gameDb.getDisTarget2() + levelTargetScore);
				StartCoroutine("LevelFinishText");
						}
						
				}else if(gameDb.getTheme() == 2)
				{
						if (gameDb.getDisTarget3 () <= GameAttribute.instance.distance) {
				gameDb.setDisTarget3(gameDb.getDisTarget3() + levelTargetScore);
				StartCoroutine("LevelFinishText");
						}
				}

	}

	/// <summary>
	/// Five low-fuel beeps, one second apart.
	/// </summary>
	private IEnumerator soundBettery()
	{
		SoundManager.instance.PlayingSound ("batterylow");
				yield return new WaitForSeconds (1f);
		SoundManager.instance.PlayingSound ("batterylow");
		yield return new WaitForSeconds (1f);
		SoundManager.instance.PlayingSound ("batterylow");
		yield return new WaitForSeconds (1f);
		SoundManager.instance.PlayingSound ("batterylow");
		yield return new WaitForSeconds (1f);
		SoundManager.instance.PlayingSound ("batterylow");
	}
	private IEnumerator LevelFinishText()
	{
		showLevelFinish.active = true;
		showLevelFinish.GetComponent<UIAnimation>().ZoomIn(10);

		// Integer Range excludes the maximum, so the reward is 30 to 49 coins.
		int rwd = Random.Range(30, 50);
		rewardText.text = "Reward +"+rwd+" Coins";
		GameAttribute.instance.coin = GameAttribute.instance.coin +  rwd;
		gameDb.setTotalCoin(gameDb.getTotalCoin() + rwd);
		reward.GetComponent<UIAnimation>().StartAnimation();
		yield return new WaitForSeconds(1.5f);
		showLevelFinish.GetComponent<UIAnimation>().ZoomOut(0.1f);
		reward.GetComponent<UIAnimation>().ReverseAnimation();
		yield return new WaitForSeconds(1.5f);
		showLevelFinish.active = false;


	}

	/// <summary>
	/// Briefly enlarges the coin label from 25 to 20 points over 0.1 seconds, called on each coin
	/// pickup.
	/// </summary>
	public void activeZoom()
	{
		StartCoroutine(viewScale());
	}
	private IEnumerator viewScale()
	{
		Coin.fontSize = 25;
		yield return new WaitForSeconds(0.1f);
		Coin.fontSize = 20;
	}

		/// <summary>
		/// Cuts acceleration and waits 3 seconds. If fuel is still empty it flags game over for
		/// gameOverActivate on a later frame; if a pickup refilled it meanwhile, the bottom panel
		/// comes back.
		/// </summary>
		private IEnumerator GameOver()
	{
     fuelLowAlert.active = false;
          carController.instance.accDisable();
          bottomPanel.active = false;
		yield return new WaitForSeconds(3);

	           if(lifeSlider.value == 0)
	         {
		  
		            GameAttribute.instance.isGameOver = true;
		
	          }else if(!bottomPanel.active)
	         	{
		  	bottomPanel.active = true;
		  	
	        }

	}

	/// <summary>
	/// Called with 1 on a fuel pickup: it refills and shows the slider, then sets fuelOff from the
	/// pickup count.
	/// </summary>
	public void setLifeBarValue(float val)
	{
		lifeSlider.gameObject.active = true;
		lifeSlider.value = val;
    		// The first pickup sets -0.016, pickups 2 to 5 set -0.01 and the sixth and later set
    		// 0. Drain per second therefore goes from 0.058 to 0.064, then 0.07, then 0.08.
    		if(fuelCnt >= 5 && fuelCnt != 0)
		{
			instance.fuelOff = 0f;
		}else if(fuelCnt >= 1 && fuelCnt != -0.01f)
		{
			instance.fuelOff = -0.01f;
		}else if(fuelCnt == 0 && fuelCnt != -0.016f)
		{
			instance.fuelOff = -0.016f;
		}
		if(fuelCnt < 6)
		{
			fuelCnt++;
		}
		
		if(!bottomPanel.active)
		{
			bottomPanel.active = true;
		}
	}


	private void soundManger()
	{
		// While paused, the pause-screen toggle wins and is copied onto the top toggle before the
		// block below reads it.
		if (pauseScreen.active) {
						if (soundToggle.isOn) {
								soundToggleTop.isOn = true;
								gameDb.setSound ("true");
				
						} else if (!soundToggle.isOn) {
								soundToggleTop.isOn = false;
								gameDb.setSound ("false");
							
						}
				}
		// Runs every frame, so it keeps both toggles, the saved setting and music mute in step;
		// music is unmuted only while the game runs, so pause and game over keep it silent.
		if (soundToggleTop.isOn) {
						soundToggle.isOn = true;
						gameDb.setSound ("true");
						if (GameAttribute.instance.isGameStart)
							SoundManager.instance.Resume ();
				} else if (!soundToggleTop.isOn) {
						soundToggle.isOn = false;
						gameDb.setSound ("false");
						SoundManager.instance.Stop ();
				}
	}

	public void openUrl(string url)
	{
		Application.OpenURL (url);
	}

	/// <summary>
	/// timeScale is reset first, since game over leaves it at 0 and a reloaded scene would start
	/// frozen.
	/// </summary>
	public void retry()
	{
		   Time.timeScale = 1;
		  Application.LoadLevel("gameScene");
		                 
	}

	/// <summary>
	/// true pauses and hides both panels. false closes the game-over screen, clearing isGameOver,
	/// or else the pause screen, then restores time, panels, music and isGameStart.
	/// </summary>
	public void isPause(bool active)
	{
		if (active) {

						Time.timeScale = 0f;
						pauseScreen.active = true;
						topPanel.active = false;
			bottomPanel.active = false;
			GameAttribute.instance.isGameStart = false;
						SoundManager.instance.Stop ();
				} else {

			if(gameOverScreen.active)
			{
				gameOverScreen.active = false;
				GameAttribute.instance.isGameOver = false;
			}else{
				pauseScreen.active = false;
			}
						Time.timeScale = 1f;
						topPanel.active = true;
			bottomPanel.active = true;
						SoundManager.instance.Resume ();
			GameAttribute.instance.isGameStart = true;
				}
	}

	/// <summary>
	/// Shares the current theme's best distance through an Android ACTION_SEND plain-text intent
	/// started from Unity's current activity; the score stays 0 for a theme outside 0 to 3.
	/// </summary>
	public void shareIntent() {
				int score = 0;

				if (gameDb.getTheme () == 0) {
						score = gameDb.getBestDist1 ();
				} else if (gameDb.getTheme () == 1) {
						score = gameDb.getBestDist2 ();
				} else if (gameDb.getTheme () == 2) {
						score = gameDb.getBestDist3 ();
				} else if (gameDb.getTheme () == 3) {
						score = gameDb.getBestDist4 ();
				}

				string sharingSubject = "Check out Santa Hill Climb 3D";
				string sharingMessage = "Wow!!! Excited to play Santa Hill Climb Game. Reached "
						+ score + "M so far. Catch me, if u can. Download Game @! " +
						"https://play.google.com/store/apps/details?id=com.syrivel.hill" ;
				// These AndroidJavaClass and AndroidJavaObject calls reach the Java Intent API, so
				// this works only in an Android player.
				AndroidJavaClass intentClass = new AndroidJavaClass(
						"android.content.Intent");
				AndroidJavaObject intentObject = new AndroidJavaObject(
						"android.content.Intent");
				intentObject.Call<AndroidJavaObject>("setAction", intentClass
				                                     .GetStatic<string>("ACTION_SEND"));
				intentObject.Call<AndroidJavaObject>("setType", "text/plain");
				intentObject.Call<AndroidJavaObject>("putExtra", intentClass
				                                     .GetStatic<string>("EXTRA_SUBJECT"), sharingSubject);
				intentObject.Call<AndroidJavaObject>("putExtra", intentClass
				                                     .GetStatic<string>("EXTRA_TEXT"), sharingMessage);
				AndroidJavaClass unity = new AndroidJavaClass(
						"com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity = unity
						.GetStatic<AndroidJavaObject>("currentActivity");
				currentActivity.Call("startActivity", intentObject);
		}
		
		/// <summary>
		/// Wired to UI buttons; it stays silent when sound is off or after game over.
		/// </summary>
		public void buttonClickSound()
		{
		       SoundManager.instance.PlayingSound ("click");
		}
}
