using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps one interstitial and one rewarded video loaded, reloading each after it closes or fails,
/// and shows Android toasts through the current activity.
/// </summary>
public class Admanager : MonoBehaviour {
	public string BannerID;
	public string FullscreenID;
	public string RewardVideoID;

	/// <summary>
	/// RewardBasedVideoAd is a shared singleton, so the handlers added in Start stay attached to
	/// the same object for the app's lifetime.
	/// </summary>
	RewardBasedVideoAd rewardBasedVideo;
	BannerView bannerView;
	InterstitialAd interstitial;
	
	//for toast
	AndroidJavaClass UnityPlayer;
	public AndroidJavaObject currentActivity { get; private set; }
	AndroidJavaObject context;
	string toastString;

	public static Admanager Instance{get;set;}

	void Start()
	{
		// Instance is set in Start, not Awake, so another script reading Admanager.Instance in its
		// own Awake gets null.
		Instance = this;
		DontDestroyOnLoad (gameObject);

		rewardBasedVideo = RewardBasedVideoAd.Instance;
		 rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
		
		this.RequestInterstitial();
		// The rewarded video is requested again from its own failure, close or reward handlers.
		this.RequestRewardedVideo();

		// On other platforms currentActivity stays null, and showToastOnUiThread returns without
		// showing anything.
		if(Application.platform == RuntimePlatform.Android) {
			UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			currentActivity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");        
			context = currentActivity.Call<AndroidJavaObject> ("getApplicationContext");
		}

	}


	/// <summary>
	/// The text is stored in a field because the runnable passed to runOnUiThread takes no
	/// arguments; a second call before it runs replaces the text.
	/// </summary>
	public void showToastOnUiThread(string toastString){
		this.toastString = toastString;
		if (currentActivity == null) {
			return;
		}
		// Android toasts have to be created on the UI thread, not on Unity's thread.
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(showToast));
	}


	private void showToast(){
		Debug.Log (this + ": Running on UI thread");
		AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
		AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", toastString);
		// The application context is used so the toast does not hold a reference to the activity.
		AndroidJavaObject toast = Toast.CallStatic<AndroidJavaObject>("makeText", context, javaString, Toast.GetStatic<int>("LENGTH_SHORT"));
		toast.Call("show");
	}
	void Awake()
	{
	}


	private void RequestRewardedVideo()
	{
		AdRequest request = new AdRequest.Builder ().Build ();
		this.rewardBasedVideo.LoadAd (request, RewardVideoID);
	}
	// Update is called once per frame


	void Update () {
	// Reapplied every frame so the screen never dims during play.
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public void showbanner()
	{
		RequestBanner ();
	}

	public void showvideo()
	{if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}


	public void HideBanner()
	{
		bannerView.Hide ();
	}

	public void ShowRewardVideos()
	{
		ShowAd ();
	}
	/// <summary>
	/// zone is never read; only the one rewarded video unit is shown.
	/// </summary>
	public void ShowAd(string zone = "rewardedVideoZone")
	{
		if (this.rewardBasedVideo.IsLoaded ()) {
			this.rewardBasedVideo.Show ();
		} else {
			showToastOnUiThread("Wait until video is loaded");
		}
	}

	/// <summary>
	/// Each call builds a new InterstitialAd and attaches the handlers again, because a shown
	/// interstitial cannot be loaded a second time; the close and failure handlers destroy the old one
	/// first.
	/// </summary>
	private void RequestInterstitial()
	{
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(FullscreenID);
		
		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleOnAdLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleOnAdOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleOnAdClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleOnAdLeftApplication;
		
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}
	
	
	public void RequestBanner()
	{
		// Create a 320x50 banner at the bottom of the screen.
		bannerView = new BannerView(BannerID, AdSize.Banner, AdPosition.Bottom);
		// Called when an ad request has successfully loaded.
		bannerView.OnAdLoaded += BannerHandleOnAdLoaded;
		// Called when an ad request failed to load.
		bannerView.OnAdFailedToLoad += BannerHandleOnAdFailedToLoad;
		// Called when an ad is clicked.
		bannerView.OnAdOpening += BannerHandleOnAdOpened;
		// Called when the user returned from the app after an ad click.
		bannerView.OnAdClosed += BannerHandleOnAdClosed;
		// Called when the ad click caused the user to leave the application.
		bannerView.OnAdLeavingApplication += BannerHandleOnAdLeftApplication;
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		
		// Load the banner with the request.
		bannerView.LoadAd(request);

	}
	

	void BannerHandleOnAdLeftApplication(object sender, EventArgs e)
	{
	}
	
	void BannerHandleOnAdClosed(object sender, EventArgs e)
	{
	}
	
	void BannerHandleOnAdOpened(object sender, EventArgs e)
	{
	}
	
	void BannerHandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{
	}
	
	void BannerHandleOnAdLoaded(object sender, EventArgs e)
	{
		// Shows the banner only after it has loaded, going through the static Instance rather than
		// this.
		Admanager.Instance.bannerView.Show ();
	}

	/// <summary>
	/// Set to true on reward and never reset here, so whoever reads it must clear it.
	/// </summary>
	public static bool rewardcheck = false;

	#region Interstitial callback handlers
	
	public void HandleOnAdLoaded(object sender, EventArgs args)
	{
	}
	
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// Retries straight away with no delay or limit, so repeated failures keep sending
		// requests.
		interstitial.Destroy ();
		RequestInterstitial ();
	}
	
	public void HandleOnAdOpened(object sender, EventArgs args)
	{
	}
	
	public void HandleOnAdClosed(object sender, EventArgs args)
	{
		interstitial.Destroy ();
		RequestInterstitial ();
	}
	
	public void HandleOnAdLeftApplication(object sender, EventArgs args)
	{
	}
	
	#endregion
	
	#region RewardBasedVideo callback handlers
	
	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
	}
	
	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		this.RequestRewardedVideo ();
	}
	
	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
	}
	
	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
	}
	
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		this.RequestRewardedVideo ();
	}
	
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		rewardcheck = true;
		// Reloads as soon as the reward is granted, and the close handler requests another load
		// too.
		RequestRewardedVideo ();
	}
	
	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
	}
	#endregion
}
