/*
 * Lazily created singleton that forwards each ad, channel, package-type and analytics request to a
 * platform agent created in its private constructor, which is always an AndroidAgent here.
 * Creating the singleton also spawns the MobileController GameObject carrying IronSourceEvents.
 * Callers go through Agent, and the first read builds both the agent and that object.
 */
using UnityEngine;

public class IronSource : IronSourceIAgent
{
	private IronSourceIAgent _platformAgent;

	private static IronSource _instance;

	private const string UNITY_PLUGIN_VERSION = "6.16.1-r";

	public const string GENDER_MALE = "male";

	public const string GENDER_FEMALE = "female";

	public const string GENDER_UNKNOWN = "unknown";

	/// <summary>
	/// Static, so callers can read it without touching Agent and spawning the GameObject.
	/// </summary>
	public static string pluginVersion()
	{
		return UNITY_PLUGIN_VERSION;
	}

	public static string unityVersion()
	{
		return Application.unityVersion;
	}

	/// <summary>
	/// Built on first read. Later reads return the same instance and so the same platform agent.
	/// </summary>
	public static IronSource Agent
	{
		get
		{
			if(_instance == null)
			{
				_instance = new IronSource();
			}
			return _instance;
		}
	}

	private IronSource()
	{
		_platformAgent = new AndroidAgent();
		// The reference is not kept. IronSourceEvents.Awake marks the object to persist across
		// scene loads.
		new GameObject("MobileController", typeof(IronSourceEvents));
	}

	public void ApplicationPause()
	{
		_platformAgent.ApplicationPause();
	}

	public void CallPackageType()
	{
		_platformAgent.CallPackageType();
	}

	public void CallChannelID()
	{
		_platformAgent.CallChannelID();
	}

	public void CallMoreGameSwitch()
	{
		_platformAgent.CallMoreGameSwitch();
	}

	public void CallMoreGame()
	{
		_platformAgent.CallMoreGame();
	}

	public void Call_BackPressed()
	{
		_platformAgent.Call_BackPressed();
	}

	public void CallVideoRewardAd()
	{
		_platformAgent.CallVideoRewardAd();
	}

	public void CallInterstialAd()
	{
		_platformAgent.CallInterstialAd();
	}

	public void CallBannerAd()
	{
		_platformAgent.CallBannerAd();
	}

	public void CallSplashAd()
	{
		_platformAgent.CallSplashAd();
	}

	public void CallFullScreenAd()
	{
		_platformAgent.CallFullScreenAd();
	}

	/// <summary>
	/// Both strings pass through unchanged. onEvent sends a single space for any name or key it has
	/// no value for.
	/// </summary>
	public void CallUmengEvent(string eventName, string key)
	{
		_platformAgent.CallUmengEvent(eventName, key);
	}
}
