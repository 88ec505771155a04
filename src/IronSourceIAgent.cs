/// <summary>
/// Declares the calls an agent implements for ads, channel and package queries, pause and back
/// handling, and keyed analytics events.
/// </summary>
public interface IronSourceIAgent
{
	void ApplicationPause();

	void CallPackageType();

	void CallChannelID();

	void CallMoreGameSwitch();

	void CallMoreGame();

	void Call_BackPressed();

	void CallVideoRewardAd();

	void CallInterstialAd();

	void CallBannerAd();

	void CallSplashAd();

	void CallUmengEvent(string eventName, string key);

	void CallFullScreenAd();
}
