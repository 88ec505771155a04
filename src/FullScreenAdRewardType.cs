using UnityEngine;

/// <summary>
/// None is the default value, so an unset full-screen ad grants nothing.
/// </summary>
public enum FullScreenAdRewardType
{
	None
}
