/*
 * Reward kinds for a rewarded video; None is 0 and so is the default value.
 */
using UnityEngine;

public enum VedioRewardAdRewardType
{
	None,
	Revive,
	LevelBuff,
	FrerBuff
}
