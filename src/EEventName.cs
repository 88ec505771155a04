using UnityEngine;

/// <summary>
/// The analytics events that ObvoFenAdsManager.onEvent sends to the native side.
/// </summary>
public enum EEventName
{
	Level,
	LevelMode,
	LevelBuff,
	LevelRevive,
	FreeBuff
}
