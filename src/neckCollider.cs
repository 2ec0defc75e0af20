/*
 * When this trigger touches an untagged collider, it hides BottomPanel and calls
 * carController.instance.accDisable. Two seconds later it sets GameAttribute.instance.isGameOver.
 */
using UnityEngine;
using System.Collections;

public class neckCollider : MonoBehaviour {
	GameObject bottomPanel;
	// Use this for initialization
	void Start () {
		bottomPanel = GameObject.Find ("BottomPanel");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Untagged") {
			StartCoroutine(GameOver());	
		}
	}
	IEnumerator GameOver()
	{	bottomPanel.SetActive (false);
		carController.instance.accDisable();
		yield return new WaitForSeconds (2);
		GameAttribute.instance.isGameOver = true;
	}
}
