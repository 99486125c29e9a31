// A plain stand-in for the ad service: it prints each call and shows no ad.
using UnityEngine;

public class AdsManager {

	public static readonly AdsManager Instance = new AdsManager();

	public void showBanner() { Debug.Log("ads: showBanner"); }
	public void hideBanner() { Debug.Log("ads: hideBanner"); }
	public void showBannerLarge() { Debug.Log("ads: showBannerLarge"); }
	public void hideBannerLarge() { Debug.Log("ads: hideBannerLarge"); }
	public void PauseAD() { Debug.Log("ads: PauseAD"); }
	public void QuitAD() { Debug.Log("ads: QuitAD"); }
	public void ShowInterstitail() { Debug.Log("ads: ShowInterstitail"); }

	/// <summary>There is no ad to show: the video fails, as the store's fail panel tells, and no cash is given.</summary>
	public void ShowRewardedUnityADS() {
		Debug.Log("ads: ShowRewardedUnityADS");
		PanCamera.instance.videoPanalLoading.SetActive(false);
		PanCamera.instance.videoPanalLoadingFail.SetActive(true);
	}
}
