using UnityEngine;

public class buttonPress : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Public so a button's OnClick can be bound to it; it does nothing.
	/// </summary>
	public void reset(){
	}
}
