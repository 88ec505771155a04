using UnityEngine;

/// <summary>
/// None is the default value, so an unset interstitial grants nothing.
/// </summary>
public enum InterstialAdRewardType
{
	None
}
