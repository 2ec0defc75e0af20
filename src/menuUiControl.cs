/*
 * Runs the main menu. It shows the saved car, restores the screen and sound state, unlocks owned
 * items from the gameDb flags, and sells cars, engines, tires and themes for the coins stored in
 * gameDb. Start begins loading gameScene in the background with activation held back, and
 * clickTheme saves the chosen theme and releases that load. Each frame, Update refreshes the coin
 * label and saves the displayed car only if it is owned, otherwise car 0. It also enables each buy
 * button only when coins cover its price, and mirrors the sound toggle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class menuUiControl : MonoBehaviour {
	public  GameObject logoScreen;
	public GameObject menuScreen;
	public RawImage[] mainBut;
	public Button[] cars;
	/// <summary>
	/// This is the index into cars of the car on display. leftBut and rightBut wrap it.
	/// </summary>
	private int currentCar;
	/// <summary>
	/// carBuyBut, carLock and the flags Car1 to Car4 are offset by one from cars. Buy slot i
	/// unlocks cars[i + 1], and cars[0] is the car saved when the displayed one is not owned.
	/// </summary>
	public Button[] carBuyBut;
	public GameObject[] carLock;
	public Button[] engineBuyBut;
	public Button[] tireBuyBut;
	public Button[] themeBuyBut;
	public Button[] themeBut;
	public GameObject[] themeLock;
    public Text loadText;
	public Toggle soundToggle;
	public GameObject exitScreen;
	public GameObject pgBar;
	bool LoadComplete;
	AsyncOperation async;
	/// <summary>
	/// Prices by slot. engineVal and tireVal have three entries each, because a purchase saves
	/// level cur + 1.
	/// </summary>
	int[] carVal ={5000,15000,30000,50000};
	int[] engineVal = {1000,3000,5000};
	int[] tireVal ={1000,3000,5000};
	int[] themeVal={10000,30000,60000,100000};
	public static menuUiControl instance;
	string FLURRY_API = "YOUR_FLURRY_API_KEY";
	public Text  curCoin;
	// Use this for initialization
	void Start () {
		instance = this;
		currentCar = gameDb.getCurCar ();
		for (int i=0; i<cars.Length; i++) {
			if(i==currentCar){
				cars[i].gameObject.SetActive(true);
			}else{
				cars[i].gameObject.SetActive(false);
			}
		}
		// Empty screen and sound keys mark a first run. Seeding them makes the later checks
		// compare against "logo", "menu", "true" or "false".
		if (gameDb.getScreen () == string.Empty) {
			gameDb.setScreen("logo");
		}
		if (gameDb.getSound () == string.Empty) {
			gameDb.setSound("true");
		}
		// Highlights mainBut[0] white and greys the other main buttons.
		buttonActivate (0);
		if (gameDb.getSound () == "true") {
			soundToggle.isOn = true;
		} else{
			soundToggle.isOn=false;
		}
		menuStart ();
		StartCoroutine ("load");
		FlurryAgent.Instance.onStartSession(FLURRY_API);
	}
	public void clickTheme(int cur){
		gameDb.setTheme(cur);
		StartCoroutine ("activateScene");
		loadText.gameObject.SetActive (true);
		pgBar.SetActive (true);
	}
	/// <summary>
	/// With allowSceneActivation false, the loaded scene does not switch in until activateScene
	/// sets it true. LoadComplete is set as soon as the operation is created.
	/// </summary>
	IEnumerator load(){
		async = Application.LoadLevelAsync ("gameScene");
		async.allowSceneActivation=false;
		LoadComplete = true;
		yield return async;
	}
	IEnumerator activateScene(){
		// Waits a frame at a time until load has assigned async.
		while (!LoadComplete) {
			yield return 0;	
		}
		async.allowSceneActivation = true;
	}
	// Update is called once per frame
	void Update () {
		buttonActivate ();
		soundManger ();
		if (pgBar.activeSelf) {
			// While the progress indicator is shown, it turns 10 degrees per frame.
			pgBar.transform.Rotate(0,0,-10);
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(exitScreen.activeSelf){
				exitScreen.SetActive(false);
				}else{
				exitScreen.SetActive(true);
			}
		}
	}
	public void buttonActivate(int but){
		for (int i=0; i<mainBut.Length; i++) {
			if(i==but){
				mainBut[i].color= Color.white;
			}else{
				mainBut[i].color= Color.gray;
			}
		}
	}
	public void ExitScreen(){
		Application.Quit ();
	}
	void menuStart(){
		// A saved "menu" skips the logo once and resets the key to "logo". Otherwise the time
		// coroutine shows the logo for 3 seconds.
		if (gameDb.getScreen () == "menu") {
			logoScreen.SetActive(false);
			menuScreen.SetActive(true);
			gameDb.setScreen("logo");
		} else {
			StartCoroutine ("time");
		}
		pgBar.SetActive (false);
		loadText.gameObject.SetActive (false);

		// Hides the buy buttons and locks of items already flagged as owned.
		if (gameDb.getCar1 () == "true") {
			carBuyBut[0].gameObject.SetActive(false);
			carLock[0].gameObject.SetActive(false);
			cars[1].interactable=true;
		}
		if (gameDb.getCar2() == "true") {
			carBuyBut[1].gameObject.SetActive(false);
			carLock[1].gameObject.SetActive(false);
			cars[2].interactable=true;
		}
		if (gameDb.getCar3() == "true") {
			carBuyBut[2].gameObject.SetActive(false);
			carLock[2].gameObject.SetActive(false);
			cars[3].interactable=true;
		}
		if (gameDb.getCar4()== "true") {
			carBuyBut[3].gameObject.SetActive(false);
			carLock[3].gameObject.SetActive(false);
			cars[4].interactable=true;
		}

		if (gameDb.getTheme1() == "true") {
			themeBuyBut[0].gameObject.SetActive(false);
			themeLock[0].gameObject.SetActive(false);
			themeBut[0].interactable=true;
		}
		if (gameDb.getTheme2 () == "true") {
			themeBuyBut[1].gameObject.SetActive(false);
			themeLock[1].gameObject.SetActive(false);
			themeBut[1].interactable=true;
		}
		if (gameDb.getTheme3 () == "true") {
			themeBuyBut[2].gameObject.SetActive(false);
			themeLock[2].gameObject.SetActive(false);
			themeBut[2].interactable=true;
		}
		if (gameDb.getTheme4 ()== "true") {
			themeBuyBut[3].gameObject.SetActive(false);
			themeLock[3].gameObject.SetActive(false);
			themeBut[3].interactable=true;
		}

		if (gameDb.getEngine1() == "true") {
			engineBuyBut[0].gameObject.SetActive(false);
		}
		if (gameDb.getEngine2 () == "true") {
			engineBuyBut[1].gameObject.SetActive(false);
		}
		if (gameDb.getEngine3 () == "true") {
			engineBuyBut[2].gameObject.SetActive(false);
		}
		
		if (gameDb.getTire1() == "true") {
			tireBuyBut[0].gameObject.SetActive(false);
		}
		if (gameDb.getTire2 () == "true") {
			tireBuyBut[1].gameObject.SetActive(false);
		}
		if (gameDb.getTire3 () == "true") {
			tireBuyBut[2].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Runs every frame, so the saved sound mode follows the toggle immediately.
	/// </summary>
	void soundManger(){
		if (soundToggle.isOn) {
			gameDb.setSound ("true");
		} else if(!soundToggle.isOn){
			gameDb.setSound ("false");
				}
	}
	/// <summary>
	/// Runs every frame. Browsing to a locked car saves 0, and browsing to an owned one saves its
	/// index.
	/// </summary>
	void buttonActivate(){
		curCoin.text = string.Empty + gameDb.getTotalCoin ();
		if (gameDb.getCar1 () == "true" && currentCar == 1) {
			gameDb.setCurCar (currentCar);
		} else if (gameDb.getCar2 () == "true" && currentCar == 2) {
			gameDb.setCurCar (currentCar);
		} else if (gameDb.getCar3 () == "true" && currentCar == 3) {
			gameDb.setCurCar (currentCar);
		} else if (gameDb.getCar4 () == "true" && currentCar == 4) {
			gameDb.setCurCar (currentCar);
		} else {
			gameDb.setCurCar(0);
		}
		for (int i=0; i<carVal.Length; i++) {
			buyCoin (carBuyBut [i], carVal [i]);
		}
		for (int i=0; i<engineVal.Length; i++) {
			buyCoin (engineBuyBut [i], engineVal [i]);
		}
		for (int i=0; i<tireBuyBut.Length; i++) {
			buyCoin (tireBuyBut [i], tireVal [i]);
		}
		for (int i=0; i<themeBuyBut.Length; i++) {
			buyCoin (themeBuyBut[i],themeVal[i]);
		}
	}
	IEnumerator time(){
		logoScreen.SetActive (true);
		menuScreen.SetActive (false);
		yield return new WaitForSeconds(3.0f);
		logoScreen.SetActive (false);
		menuScreen.SetActive (true);
	}
	/// <summary>
	/// Handles buy slot cur 0 to 3. If its flag is still empty, it sets the flag and unlocks
	/// cars[cur + 1]. It then subtracts carVal[cur]; for example, cur 1 with 20000 coins leaves
	/// 5000.
	/// </summary>
	public void curCar(int cur){
		buttonClickSound ();
		if (cur == 0) {
			if(gameDb.getCar1()==string.Empty){
					gameDb.setCar1("true");
				carLock[0].SetActive(false);
				carBuyBut[0].gameObject.SetActive(false);
				cars[1].interactable=true;
			}
		} else if(cur==1) {
			if(gameDb.getCar2()==string.Empty){
				gameDb.setCar2("true");
				carLock[1].SetActive(false);
				carBuyBut[1].gameObject.SetActive(false);
				cars[2].interactable=true;
			}
		}else if(cur==2) {
			if(gameDb.getCar3()==string.Empty){
				gameDb.setCar3("true");
				carLock[2].SetActive(false);
				carBuyBut[2].gameObject.SetActive(false);
				cars[3].interactable=true;
			}
		}else if(cur==3) {
			if(gameDb.getCar4()==string.Empty){
				gameDb.setCar4("true");
				carLock[3].SetActive(false);
				carBuyBut[3].gameObject.SetActive(false);
				cars[4].interactable=true;
			}
		}
		gameDb.setTotalCoin(gameDb.getTotalCoin()-carVal[cur]);
	}
	/// <summary>
	/// Charges the price and hides the buy button only when the item's flag is still empty. It then
	/// saves level cur + 1; for example, cur 2 saves 3, which initEngine maps to lifeVal 0.05.
	/// </summary>
	public void curEngine(int cur){
		buttonClickSound ();
		if (cur == 0) {
			if(gameDb.getEngine1()==string.Empty){
				gameDb.setEngine1("true");
				gameDb.setTotalCoin(gameDb.getTotalCoin()-engineVal[cur]);
				engineBuyBut[0].gameObject.SetActive(false);
			}
		} else if(cur==1) {
			if(gameDb.getEngine2()==string.Empty){
				gameDb.setEngine2("true");
				gameDb.setTotalCoin(gameDb.getTotalCoin()-engineVal[cur]);
				engineBuyBut[1].gameObject.SetActive(false);
			}
		} else if(cur==2){
			if(gameDb.getEngine3()==string.Empty){
				gameDb.setEngine3("true");
				gameDb.setTotalCoin(gameDb.getTotalCoin()-engineVal[cur]);
				engineBuyBut[2].gameObject.SetActive(false);
			}
		}
		gameDb.setEngine (cur + 1);
	}
	/// <summary>
	/// Same flow as curEngine. For example, cur 0 saves level 1, which gives minSpeed 15 and
	/// maxSpeed 30 in the game scene.
	/// </summary>
	public void curTire(int cur){
		buttonClickSound ();
		if (cur == 0) {
			if(gameDb.getTire1()==string.Empty){
				gameDb.setTire1("true");
				gameDb.setTotalCoin(gameDb.getTotalCoin()-tireVal[cur]);
				tireBuyBut[0].gameObject.SetActive(false);
			}
		} else if(cur==1) {
			if(gameDb.getTire2()==string.Empty){
				gameDb.setTire2("true");
				gameDb.setTotalCoin(gameDb.getTotalCoin()-tireVal[cur]);
				tireBuyBut[1].gameObject.SetActive(false);
			}
		}else if(cur==2) {
			if(gameDb.getTire3()==string.Empty){
				gameDb.setTire3("true");
				gameDb.setTotalCoin(gameDb.getTotalCoin()-tireVal[cur]);
				tireBuyBut[2].gameObject.SetActive(false);
			}
		}
		gameDb.setTire (cur+1);
	}
	/// <summary>
	/// Unlocks themeBut[cur] with no offset, unlike cars, then deducts themeVal[cur]. The theme is
	/// chosen later through clickTheme.
	/// </summary>
	public void curTheme(int cur){
		buttonClickSound ();
		if (cur == 0) {
			if(gameDb.getTheme1()==string.Empty){
				gameDb.setTheme1("true");
				themeBut[0].interactable=true;
				themeLock[0].SetActive(false);
				themeBuyBut[0].gameObject.SetActive(false);
			}
		} else if(cur==1) {
			if(gameDb.getTheme2()==string.Empty){
				gameDb.setTheme2("true");
				themeBut[1].interactable=true;
				themeLock[1].SetActive(false);
				themeBuyBut[1].gameObject.SetActive(false);
			}
		}else if(cur==2) {
			if(gameDb.getTheme3()==string.Empty){
				gameDb.setTheme3("true");
				themeBut[2].interactable=true;
				themeLock[2].SetActive(false);
				themeBuyBut[2].gameObject.SetActive(false);
			}
		}else if(cur==3){
			if(gameDb.getTheme4()==string.Empty){
				gameDb.setTheme4("true");
				themeBut[3].interactable=true;
				themeLock[3].SetActive(false);
				themeBuyBut[3].gameObject.SetActive(false);
			}
		}
		gameDb.setTotalCoin(gameDb.getTotalCoin()-themeVal[cur]);
	}
	/// <summary>
	/// The comparison is inclusive: a price of 5000 with exactly 5000 coins enables the button.
	/// </summary>
	public void buyCoin(Button but,int num){
		if(num<=gameDb.getTotalCoin()){
			but.interactable=true;
		}else{
			but.interactable=false;
		}
	}
	/// <summary>
	/// Wraps by setting currentCar to cars.Length before decrementing; with five cars, 0 becomes 4.
	/// </summary>
	public void leftBut() {
		buttonClickSound ();
		if (currentCar == 0) {
			currentCar=cars.Length;
		}
		currentCar--;
		for (int i=0; i<cars.Length; i++) {
			if(i==currentCar){
				cars[i].gameObject.SetActive(true);
			}else{
				cars[i].gameObject.SetActive(false);
			}
		}
	}
	public void rightBut(){
		buttonClickSound ();
		// The last index becomes -1 and is then incremented to 0.
		if (currentCar == cars.Length-1) {
			currentCar=-1;
		}
		currentCar++;
		for (int i=0; i<cars.Length; i++) {
			if(i==currentCar){
				cars[i].gameObject.SetActive(true);
			}else{
				cars[i].gameObject.SetActive(false);
			}
		}
	}
	public void openUrl(string url){
		buttonClickSound ();
		Application.OpenURL (url);
	}
	public void buttonClickSound(){
		SoundManager.instance.PlayingSound ("click");
	}
}
