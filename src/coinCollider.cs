/*
 * Handles trigger contacts by tag. Coins add to the run and saved totals with sound and label
 * feedback, fuel refills the slider, "ep" markers call the prefabManager group setter matching
 * their name, and curve or happy markers play their own sounds.
 */
using UnityEngine;

public class coinCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "coin") {

						// An object named exactly "bonus" is worth 50 coins; any other coin is
						// worth 1.
						if (col.gameObject.name == "bonus") {
								GameAttribute.instance.coin = GameAttribute.instance.coin + 50;
								gameDb.setTotalCoin(gameDb.getTotalCoin() + 50);
						} else {
								GameAttribute.instance.coin = GameAttribute.instance.coin + 1;
								gameDb.setTotalCoin(gameDb.getTotalCoin() + 1);
						}
				
						
						
						SoundManager.instance.PlayingSound("coin");
						GameUiControll.instance.activeZoom ();
						col.GetComponent<coinScript>().effectActive();
				}

				if (col.tag == "diesal") {

						// Refills to 1, which also advances the fuel drain schedule in
						// GameUiControll.setLifeBarValue.
						GameUiControll.instance.setLifeBarValue (1);
						col.GetComponent<coinScript>().effectActive();
						SoundManager.instance.PlayingSound("fuel");

				}

				if (col.tag == "ep") {

			// Names must match exactly: Ep1 to Ep10 each call their own setter, and any other name
			// does nothing.
			if(col.gameObject.name == "Ep1")
			{
				prefabManager.instance.grp1Set();
			}else if(col.gameObject.name == "Ep2")
			{
				prefabManager.instance.grp2Set();
			}else if(col.gameObject.name == "Ep3")
			{
				prefabManager.instance.grp3Set();
			}else if(col.gameObject.name == "Ep4")
			{
				prefabManager.instance.grp4Set();
			}else if(col.gameObject.name == "Ep5")
			{
				prefabManager.instance.grp5Set();
			}else if(col.gameObject.name == "Ep6")
			{
				prefabManager.instance.grp6Set();
			}else if(col.gameObject.name == "Ep7")
			{
				prefabManager.instance.grp7Set();
			}else if(col.gameObject.name == "Ep8")
			{
				prefabManager.instance.grp8Set();
			}else if(col.gameObject.name == "Ep9")
			{
				prefabManager.instance.grp9Set();
			}
			else if(col.gameObject.name == "Ep10")
			{
				prefabManager.instance.grp10Set();
			}
				}

						if (col.tag == "curve") {
								SoundManager.instance.PlayingSound ("curve");
						}
						if (col.tag == "happy") {
								SoundManager.instance.PlayingSound ("happy");
						}
	}

}
