using UnityEngine;

/// <summary>
/// Sits on each coin and fuel pickup; prefabManager's grpNSet switches it back on.
/// </summary>
public class coinScript : MonoBehaviour {

	public void effectActive(){
		gameObject.SetActive (false);
	}
}
