/*
 * Sets up Google Mobile Ads in Awake, then in Start loads a bottom banner, an interstitial and a
 * rewarded video; carregaPanfleto and cerregaVideo try to show the interstitial or the video three
 * seconds later, and Level1 loads only if that ad had finished loading, otherwise nothing happens.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class ShowAdsManager : MonoBehaviour
{
	private BannerView bannerView;

	public RewardBasedVideoAd rewardBasedVideo;

	public InterstitialAd interstitialAd;

	void Awake(){



		string appid = "YOUR_ADMOB_APP_ID";

		MobileAds.SetiOSAppPauseOnBackground (true);

		// Initialize and the reward handler run in Awake, so they are in place before Start sends
		// the ad requests.
		MobileAds.Initialize (appid);

		rewardBasedVideo = RewardBasedVideoAd.Instance;

		rewardBasedVideo.OnAdRewarded += HandleReward;
	}
	// Use this for initialization
	void Start ()
	{

		RequestBanner ();
		RequestInterstitial ();
		RequestRewardvideo ();
	}

	public void RequestBanner()
	{
		string adUnitBannerViewId = "YOUR_BANNER_AD_UNIT_ID";

		bannerView = new BannerView(adUnitBannerViewId, AdSize.Banner, AdPosition.Bottom);
		AdRequest requestBan = new AdRequest.Builder().Build();

		bannerView.LoadAd(requestBan);
	}
	private void RequestInterstitial(){

		string adUnitid = "YOUR_INTERSTITIAL_AD_UNIT_ID";

		// Destroys any earlier interstitial before replacing it; on the first call from Start the
		// field is still null.
		if (interstitialAd != null) {

			interstitialAd.Destroy ();
		}
		interstitialAd = new InterstitialAd (adUnitid);

		AdRequest request = new AdRequest.Builder ().Build ();

		interstitialAd.LoadAd (request);
	}


	private void RequestRewardvideo(){

		string adUnitRewardId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
		AdRequest request = new AdRequest.Builder ().Build ();

		rewardBasedVideo.LoadAd (request,adUnitRewardId);

	}
	public void showInterstitial(){

		if (interstitialAd.IsLoaded ()) {
			interstitialAd.Show ();
			Application.LoadLevel ("Level1");
		}

	}
	public void carregaPanfleto(){

		// Invoke looks the method up by name, so renaming showInterstitial stops this call without
		// any error.
		Invoke("showInterstitial",3f);
	
	}
	public void cerregaVideo(){

		Invoke ("showRewardVideo", 3f);
	}
	public void showRewardVideo(){

		if (rewardBasedVideo.IsLoaded ()) {
			rewardBasedVideo.Show ();
			Application.LoadLevel ("Level1");
		} 
	}


	public void HandleReward(object sender, Reward args){

	}
	void OnDisable(){

		bannerView.Destroy ();
		interstitialAd.Destroy ();
	}
	void OnDestroy(){

		// Removing the handler from the shared RewardBasedVideoAd.Instance stops it calling
		// HandleReward on this destroyed object.
		rewardBasedVideo.OnAdRewarded -= HandleReward;
	}
}
