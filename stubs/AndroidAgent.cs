// Stand-in for the Android side of the ad and analytics SDK (IronSourceIAgent): no ads are shown.
// Each call prints one line naming it, and the calls that the native side answers are answered the
// same way, by SendMessage to the object that holds ObvoFenAdsManager. The package type comes from
// the AD_PACKAGE_TYPE setting (WHITE when unset).
using System;
using UnityEngine;

public class AndroidAgent : IronSourceIAgent
{
	public static string packageType = Environment.GetEnvironmentVariable("AD_PACKAGE_TYPE") ?? "WHITE";

	public static string channelID = "stand-in";

	private static void Print(string call)
	{
		Console.WriteLine("[android] " + call);
	}

	private static void Answer(string method, object value = null)
	{
		ObvoFenAdsManager._instance.gameObject.SendMessage(method, value);
	}

	public void ApplicationPause()
	{
		Print("ApplicationPause");
	}

	public void CallPackageType()
	{
		Print("CallPackageType");
		Answer("CallBackPackageType", packageType);
	}

	public void CallChannelID()
	{
		Print("CallChannelID");
		Answer("CallBackChannelID", channelID);
	}

	public void CallMoreGameSwitch()
	{
		Print("CallMoreGameSwitch");
	}

	public void CallMoreGame()
	{
		Print("CallMoreGame");
	}

	public void Call_BackPressed()
	{
		Print("Call_BackPressed");
	}

	public void CallVideoRewardAd()
	{
		Print("CallVideoRewardAd");
		Answer("CallBackVideoRewardAd");
	}

	public void CallInterstialAd()
	{
		Print("CallInterstialAd");
		Answer("CallBackInterstialAd");
	}

	public void CallBannerAd()
	{
		Print("CallBannerAd");
	}

	public void CallSplashAd()
	{
		Print("CallSplashAd");
	}

	public void CallUmengEvent(string eventName, string key)
	{
		Print("CallUmengEvent " + eventName + " " + key);
	}

	public void CallFullScreenAd()
	{
		Print("CallFullScreenAd");
	}
}
