/*
 * Creates a top smart banner and an interstitial from the inspector IDs at Start and keeps them in
 * static fields, so any script can call the static show and hide methods once Start has run.
 * Update shows the banner each frame while MainMenu_Banner is set, and shows the interstitial when
 * GameOver_Interstitial is raised and the ad has loaded.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class AdmobAdds : MonoBehaviour
{
	public bool MainMenu_Banner;
	public bool GameOver_Interstitial;

	public string BannerID, InterstitialID;
	private static BannerView bannerView;
	private static InterstitialAd interstitial;

	private void _LoadBanner()
	{
		bannerView = new BannerView(BannerID, AdSize.SmartBanner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
	private void _LoadInterstitial()
	{
		interstitial = new InterstitialAd(InterstitialID);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	void Start ()
	{
		_LoadBanner ();
		_LoadInterstitial ();
	}
	void Update ()
	{
		if (MainMenu_Banner)
		{
			Load_Banner();	
		}
		// Shows the interstitial once the ad reports loaded, then clears the flag.
		if(GameOver_Interstitial && interstitial.IsLoaded())
		{
			Load_Interstitial();
			// Clearing the flag stops the interstitial from being shown again on later frames.
			GameOver_Interstitial = false;
		}

	}
	public static void Load_Interstitial()
	{
		//Just call this in UI or when Getting GameOver
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		interstitial.Show();
	}
	public static void Load_Banner()
	{
		bannerView.Show();
	}
	public static void Hide_Banner()
	{
		bannerView.Hide();
	}
	public static void Hide_Interstitial()
	{
		interstitial.Destroy();
	}

}
