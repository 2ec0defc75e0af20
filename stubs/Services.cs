// Stand-ins for the outside services the scripts call: the Flurry analytics agent and the mobile
// ad service. Neither is reached: each call prints one line. Written from the scripts' calls.
using System;

public class FlurryAgent
{
	public static FlurryAgent Instance { get; } = new FlurryAgent();

	public void onStartSession(string apiKey)
	{
		Console.WriteLine("[analytics] session started");
	}
}

public class MobileAds
{
	public static MobileAds instance = new MobileAds();
	/// <summary>
	/// Interstitials asked for since the program started.
	/// </summary>
	public int interstitials;

	public void ShowInterstitial()
	{
		interstitials++;
		Console.WriteLine("[ad] interstitial shown");
	}
}
