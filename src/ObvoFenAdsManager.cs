/*
 * Scene-persistent singleton that turns game requests for ads and analytics events into
 * IronSource.Agent calls and handles the string callbacks reporting back. Awake requests the
 * package type and channel ID. The package-type callback then decides whether ads run, since every
 * show method except ShowFullScreenAd returns early unless packageType is AD. The reward type
 * chosen when a rewarded video is requested is stored and acted on later in CallBackVideoRewardAd.
 */
using UnityEngine;

public class ObvoFenAdsManager : MonoBehaviour
{
	public static ObvoFenAdsManager _instance;

	public PackageType packageType;

	public string channelID;

	public bool _isRewardedAvailable;

	public bool _isBannerAvailable;

	public bool onetime = false;

	private InterstialAdRewardType interstialAdRewardTypeCurrent;

	private FullScreenAdRewardType fullScreenAdRewardTypeCurrent;

	private VedioRewardAdRewardType vedioRewardAdRewardTypeCurrent;

	public static ObvoFenAdsManager instance => _instance;

	private void Awake()
	{
		// A later copy destroys itself and returns before repeating the requests, so only the
		// first instance asks for package type and channel ID.
		if (_instance == null)
		{
			_instance = this;
		}
		else if (_instance != this)
		{
			Destroy(gameObject);
			return;
		}
		_instance.CallPackageType();
		_instance.CallChannelID();
		DontDestroyOnLoad(gameObject);
	}

	private void Start()
	{
		PlayerPrefs.GetInt("removeads");
	}

	private void OnApplicationPause()
	{
	}

	public void CallPackageType()
	{
		IronSource.Agent.CallPackageType();
	}

	/// <summary>
	/// Any unrecognised string, including null, falls back to WHITE. Only AD schedules showBannerAd
	/// every 60 seconds, starting after 60 seconds. The splash request follows in every case but
	/// only proceeds for AD.
	/// </summary>
	public void CallBackPackageType(string _packageType)
	{
		switch (_packageType)
		{
		case "WHITE":
			packageType = PackageType.WHITE;
			break;
		case "UNION":
			packageType = PackageType.UNION;
			break;
		case "AD":
			packageType = PackageType.AD;
			InvokeRepeating("showBannerAd", 60f, 60f);
			break;
		default:
			packageType = PackageType.WHITE;
			break;
		}
		showSplashAd();
	}

	public void CallChannelID()
	{
		IronSource.Agent.CallChannelID();
	}

	public void CallBackChannelID(string _channelID)
	{
		channelID = _channelID;
	}

	public void showBannerAd()
	{
		if (packageType != PackageType.AD)
		{
			return;
		}
		// A stored removeads of 1 suppresses banners and interstitials. Any other value, including
		// a missing key read as 0, allows them. Rewarded videos do not check it.
		if (PlayerPrefs.GetInt("removeads") == 1)
		{
			Debug.Log("removeads = 1");
			return;
		}
		IronSource.Agent.CallBannerAd();
	}

	public void CallBackBannerAd()
	{
	}

	public void showInterstitialAd(InterstialAdRewardType enumRewardType = InterstialAdRewardType.None)
	{
		if (packageType != PackageType.AD)
		{
			return;
		}
		if (PlayerPrefs.GetInt("removeads") == 1)
		{
			Debug.Log("removeads = 1");
			return;
		}
		interstialAdRewardTypeCurrent = enumRewardType;
		IronSource.Agent.CallInterstialAd();
	}

	public void CallBackInterstialAd()
	{
		AudioListener.pause = false;
	}

	public void showSplashAd()
	{
		if (packageType != PackageType.AD)
		{
			return;
		}
		IronSource.Agent.CallSplashAd();
	}

	public void CallBackSplashAd()
	{
	}

	public void showRewardedVideoAd(VedioRewardAdRewardType enumRewardType = VedioRewardAdRewardType.None)
	{
		Debug.Log("激励:" + enumRewardType);
		if (packageType != PackageType.AD)
		{
			return;
		}
		vedioRewardAdRewardTypeCurrent = enumRewardType;
		// Audio stays paused until CallBackVideoRewardAd or
		// IronSourceEvents.CallBackVedioRewardAdCode resumes it.
		AudioListener.pause = true;
		IronSource.Agent.CallVideoRewardAd();
	}

	/// <summary>
	/// Acts on the type stored by the last showRewardedVideoAd call. None grants nothing but still
	/// restores audio and time scale and increments a PlayerPrefs counter. LevelBuff and FrerBuff
	/// differ only in the event sent.
	/// </summary>
	public void CallBackVideoRewardAd()
	{
		AudioListener.pause = false;
		Time.timeScale = 1f;
		PlayerPrefs.SetInt("观看次视频", PlayerPrefs.GetInt("观看次视频") + 1);
		Debug.Log("激励:" + vedioRewardAdRewardTypeCurrent);
		switch (vedioRewardAdRewardTypeCurrent)
		{
		case VedioRewardAdRewardType.Revive:
			UIManage.instance.Revive();
			instance.onEvent(EEventName.LevelRevive);
			break;
		case VedioRewardAdRewardType.LevelBuff:
			UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController.instance.movementSettings.BuffTime = 20f;
			UIManage.instance.speedPanel.SetActive(false);
			instance.onEvent(EEventName.LevelBuff);
			break;
		case VedioRewardAdRewardType.FrerBuff:
			UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController.instance.movementSettings.BuffTime = 20f;
			UIManage.instance.speedPanel.SetActive(false);
			instance.onEvent(EEventName.FreeBuff);
			break;
		}
	}

	/// <summary>
	/// No package-type or removeads check here, unlike the other show methods.
	/// </summary>
	public void ShowFullScreenAd(FullScreenAdRewardType enumRewardType = FullScreenAdRewardType.None)
	{
		fullScreenAdRewardTypeCurrent = enumRewardType;
		IronSource.Agent.CallFullScreenAd();
	}

	/// <summary>
	/// Maps the enum to an event name, and unmapped values send a single space. Example:
	/// onEvent(EEventName.LevelRevive) sends "levelRevive" with key " ".
	/// </summary>
	public void onEvent(EEventName eventName, string key = " ")
	{
		string value = " ";
		switch (eventName)
		{
		case EEventName.Level:
			value = "level";
			break;
		case EEventName.LevelMode:
			value = "levelMode";
			break;
		case EEventName.LevelBuff:
			value = "levelBuff";
			break;
		case EEventName.LevelRevive:
			value = "levelRevive";
			break;
		case EEventName.FreeBuff:
			value = "freeBuff";
			break;
		}
		IronSource.Agent.CallUmengEvent(value, key);
	}

	public void CallBackMoreGameSwitch(string callBackArg)
	{
	}

	public void CallBackCloseInterstialAd()
	{
	}
}
