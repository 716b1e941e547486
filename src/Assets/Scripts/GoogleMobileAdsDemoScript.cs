using UnityEngine;
using System;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	BannerView bannerView;
	InterstitialAd interstitial;
	InterstitialAd interstitialVideo;

	private static GoogleMobileAdsDemoScript instance = null;
	void Start ()
	{
		// All three ads are requested up front so they can be loading before showB, showI or
		// showIV are called.
		RequestBanner();
		RequestInterstitial();
		RequestInterstitialVideo();
	}

	public static  GoogleMobileAdsDemoScript Instance{
		get { return instance; }
	}

	/// <summary>
	/// Keeps only the first instance and destroys later duplicates before they reach
	/// DontDestroyOnLoad. Instance stays null until this has run.
	/// </summary>
	void Awake(){
		if (instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		} else
		{
			instance = this;

		}
		DontDestroyOnLoad(this.gameObject);
	}
	public void showB(){
		// bannerView is only assigned in Start, so calling this earlier throws.
		bannerView.Show();
	}
	public void HideBannerAds(){
		bannerView.Hide();
	}
	/// <summary>
	/// Requesting again destroys the interstitial loaded earlier. Only an ad that finishes loading
	/// within the 2 s wait is shown. Otherwise a log line is printed and nothing is retried.
	/// </summary>
	public void showI(){
		RequestInterstitial ();
		// The coroutine is started by name, so the string must match the method name exactly.
		StartCoroutine("DisplatIntersial");
	}
	public void showIV(){
		RequestInterstitialVideo ();
		StartCoroutine("DisplatIntersialVideo");
	}
	IEnumerator DisplatIntersial(){
		yield return new WaitForSeconds(2f);
		ShowInterstitial();
	}
	IEnumerator DisplatIntersialVideo(){
		yield return new WaitForSeconds(2f);
		ShowInterstitialVideo();
	}


	private void RequestInterstitialVideo()
	{
		string adUnitIdVideo = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		// The previous ad is destroyed before being replaced so its resources are released.
		if (interstitialVideo != null) interstitialVideo.Destroy();
		interstitialVideo = new InterstitialAd(adUnitIdVideo);
		
		// Called when an ad request has successfully loaded.
		interstitialVideo.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitialVideo.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitialVideo.AdOpened += HandleInterstitialOpened;
		// Called when the ad is closing.
		interstitialVideo.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		interstitialVideo.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitialVideo.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad
		interstitialVideo.LoadAd(createAdRequest());
	}

	private void RequestBanner()
	{

		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
		
		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, (AdPosition.Bottom));
		// Called when an ad request has successfully loaded.
		bannerView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is opened.
		bannerView.AdOpened += HandleAdOpened;
		// Called when the ad is closing.
		bannerView.AdClosing += HandleAdClosing;
		// Called when the ad is closed.
		bannerView.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		bannerView.AdLeftApplication += HandleAdLeftApplication;

		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}
	private void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/ZZZZZZZZZZ";
		
		// Create an interstitial.
		if (interstitial != null) interstitial.Destroy();
		interstitial = new InterstitialAd(adUnitId);
		
		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the ad is closing.
		interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad
		interstitial.LoadAd(createAdRequest());
	}

	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		// Every request carries the same fixed targeting values and test devices. None of them
		// come from the player.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}

	private void ShowInterstitial()
	{
		// Show is only called on a loaded ad. Otherwise the call just logs.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
	}
	private void ShowInterstitialVideo()
	{
		if (interstitialVideo.IsLoaded())
		{
			interstitialVideo.Show();
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
	}

	
	
	/***Banner****/
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "
		      + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	/***Intersial****/
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{   
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
}
