/*
 * Passes accelerate, brake and reverse button press and release states to carController.instance;
 * releasing accelerate or brake also calls the controller's matching disable method.
 */
using UnityEngine;

public class buttonManager : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void accEvt(bool evt){
		carController.instance.accPress = evt;

		if (!evt) {
			carController.instance.accDisable ();
		}
	}

	public void brkEvt(bool evt){
		carController.instance.brkPress = evt;

		if (!evt) {
			carController.instance.brkDisable ();
		}
	}

	public void revEvt(bool evt){
		carController.instance.revPress = evt;

	}

	public void retry(){

	}
}
