/*
 * Keeps one run's shared state: distance, coins, start and game-over flags, speed limits and fuel
 * drain rate. Start publishes it as the static instance, which other scripts read from then on.
 */
using UnityEngine;

public class GameAttribute : MonoBehaviour {

	[HideInInspector]
	public float distance;
	[HideInInspector]
	public int coin;
	[HideInInspector]
	public bool isGameOver;
	[HideInInspector]
	public bool isGameStart;
	[HideInInspector]
	public float minSpeed;
	[HideInInspector]
	public float maxSpeed;
	[HideInInspector]
	public float bgSpeed;
	[HideInInspector]
	public float lifeVal = 0.06f;
	[HideInInspector]
	public bool fuelEmpty;

	public static GameAttribute instance;
	// Use this for initialization
	void Start () {

		instance = this;
		init ();
	}

	void init()
	{
		lifeVal = 0.08f;
		minSpeed = 5;
		maxSpeed = 20;
	}

	public void Reset()
	{
		distance = 0;
		coin = 0;
	}

	public void Relife()
	{

	}
	
}
