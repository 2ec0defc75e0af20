/*
 * Wraps Unity PlayerPrefs in static getter and setter pairs so that every scene reads and writes
 * the same persisted settings, progress, selections and unlock flags. Each pair maps to one fixed
 * key and nothing is cached, so a read reflects the latest write in the same session. Missing keys
 * come back as PlayerPrefs defaults: 0 for ints and an empty string for strings. Callers treat
 * these defaults as the first item or as locked.
 */
using UnityEngine;

/// <summary>
/// All accessors are static and work without any instance in the scene; Start is the component's
/// only instance behaviour.
/// </summary>
public class gameDb : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Flushes pending PlayerPrefs writes to disk when the object starts. The setters below
		// only change stored values in memory, and Unity otherwise writes them out on a normal
		// application quit.
		PlayerPrefs.Save ();
	}
	public static void setAdCnt(int item){
		PlayerPrefs.SetInt ("AdCnt",item);
	}
	public static int getAdCnt(){
		// Returns 0 until the key has been set once.
		return PlayerPrefs.GetInt("AdCnt");
	}
	public static void setScreen(string mode){
		PlayerPrefs.SetString("screen",mode);
	}
	public static string getScreen(){
		// Empty until set. menuUiControl.Start treats the empty string as a first run and writes
		// "logo".
		return PlayerPrefs.GetString("screen");
	}
	public static void setSound(string mode){
		PlayerPrefs.SetString("sound",mode);
	}
	public static string getSound(){
		return PlayerPrefs.GetString("sound");
	}
	public static void setTotalCoin(int item){
		PlayerPrefs.SetInt("TotalCoin",item);
	}
	public static int getTotalCoin(){
		return PlayerPrefs.GetInt("TotalCoin");
	}
	public static void setBestDist1(int item){
		// The key is "Dist1", not the method name. Renaming any key here orphans the values
		// already saved under the old one.
		PlayerPrefs.SetInt("Dist1",item);
	}
	public static int getBestDist1(){
		return PlayerPrefs.GetInt("Dist1");
	}
	public static void setBestDist2(int item){
		PlayerPrefs.SetInt("Dist2",item);
	}
	public static int getBestDist2(){
		return PlayerPrefs.GetInt("Dist2");
	}
	public static void setBestDist3(int item){
		PlayerPrefs.SetInt("Dist3",item);
	}
	public static int getBestDist3(){
		return PlayerPrefs.GetInt("Dist3");
	}
	public static void setBestDist4(int item){
		PlayerPrefs.SetInt("Dist4",item);
	}
	public static int getBestDist4(){
		return PlayerPrefs.GetInt("Dist4");
	}
	public static void setDisTarget1(int val) {
		PlayerPrefs.SetInt ("DisTarget1",val);
	}
	public static int getDisTarget1() {
		return PlayerPrefs.GetInt ("DisTarget1");
	}
	public static void setDisTarget2(int val) {
		PlayerPrefs.SetInt ("DisTarget2",val);
	}
	public static int getDisTarget2() {
		return PlayerPrefs.GetInt ("DisTarget2");
	}
	public static void setDisTarget3(int val) {
		PlayerPrefs.SetInt ("DisTarget3",val);
	}
	public static int getDisTarget3() {
		return PlayerPrefs.GetInt ("DisTarget3");
	}
	public static void setDisTarget4(int val) {
		PlayerPrefs.SetInt ("DisTarget4",val);
	}
	public static int getDisTarget4() {
		return PlayerPrefs.GetInt ("DisTarget4");
	}
	public static void setCurCar(int item){
		// Stored under "Car", which is separate from the "Car1" to "Car4" unlock flags. The value
		// indexes mainController.cars and is 0 by default.
		PlayerPrefs.SetInt ("Car",item);
	}
	public static int getCurCar() {
		return PlayerPrefs.GetInt ("Car");
	}
	public static void setEngine(int item){
		// menuUiControl.curEngine stores cur + 1, so the value is 0 before any purchase and 1 to 3
		// after. mainController.initEngine uses it to index a four-entry table.
		PlayerPrefs.SetInt ("Engine",item);
	}
	public static int getEngine() {
		return PlayerPrefs.GetInt ("Engine");
	}
	public static void setTire(int item){
		// Same range as the engine level. The value indexes the four-entry speed tables in
		// mainController.initTire.
		PlayerPrefs.SetInt ("Tire",item);
	}
	public static int getTire() {
		return PlayerPrefs.GetInt ("Tire");
	}
	public static void setTheme(int item){
		// Selects the active terrain, strip and textures in mainController; it is 0 until
		// clickTheme saves another.
		PlayerPrefs.SetInt ("Theme",item);
	}
	public static int getTheme() {
		return PlayerPrefs.GetInt ("Theme");
	}
	public static void setTheme1(string mode){
		// Unlock flags hold "true" once bought. The menu unlocks an item only on exactly "true"
		// and allows a purchase only on string.Empty.
		PlayerPrefs.SetString("Theme1",mode);
	}
	public static string getTheme1(){
		return PlayerPrefs.GetString("Theme1");
	}
	public static void setTheme2(string mode){
		PlayerPrefs.SetString("Theme2",mode);
	}
	public static string getTheme2(){
		return PlayerPrefs.GetString("Theme2");
	}
	public static void setTheme3(string mode){
		PlayerPrefs.SetString("Theme3",mode);
	}
	public static string getTheme3(){
		return PlayerPrefs.GetString("Theme3");
	}
	public static void setTheme4(string mode){
		PlayerPrefs.SetString("Theme4",mode);
	}
	public static string getTheme4(){
		return PlayerPrefs.GetString("Theme4");
	}
	public static void setCar1(string mode){
		PlayerPrefs.SetString("Car1",mode);
	}
	public static string getCar1(){
		return PlayerPrefs.GetString("Car1");
	}
	public static void setCar2(string mode){
		PlayerPrefs.SetString("Car2",mode);
	}
	public static string getCar2(){
		return PlayerPrefs.GetString("Car2");
	}
	public static void setCar3(string mode){
		PlayerPrefs.SetString("Car3",mode);
	}
	public static string getCar3(){
		return PlayerPrefs.GetString("Car3");
	}
	public static void setCar4(string mode){
		PlayerPrefs.SetString("Car4",mode);
	}
	public static string getCar4(){
		return PlayerPrefs.GetString("Car4");
	}
	public static void setEngine1(string mode){
		PlayerPrefs.SetString("Engine1",mode);
	}
	public static string getEngine1(){
		return PlayerPrefs.GetString("Engine1");
	}
	public static void setEngine2(string mode){
		PlayerPrefs.SetString("Engine2",mode);
	}
	public static string getEngine2(){
		return PlayerPrefs.GetString("Engine2");
	}
	public static void setEngine3(string mode){
		PlayerPrefs.SetString("Engine3",mode);
	}
	public static string getEngine3(){
		return PlayerPrefs.GetString("Engine3");
	}
	public static void setTire1(string mode){
		PlayerPrefs.SetString("Tire1",mode);
	}
	public static string getTire1(){
		return PlayerPrefs.GetString("Tire1");
	}
	public static void setTire2(string mode){
		PlayerPrefs.SetString("Tire2",mode);
	}
	public static string getTire2(){
		return PlayerPrefs.GetString("Tire2");
	}
	public static void setTire3(string mode){
		PlayerPrefs.SetString("Tire3",mode);
	}
	public static string getTire3(){
		return PlayerPrefs.GetString("Tire3");
	}
}
