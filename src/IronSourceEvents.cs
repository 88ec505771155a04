using UnityEngine;

public class IronSourceEvents : MonoBehaviour
{
	private void Awake()
	{
		base.gameObject.name = "MobileController";
		// Survives scene loads so this object persists after the first scene.
		Object.DontDestroyOnLoad(base.gameObject);
	}

	/// <summary>
	/// Only resumes audio; the code argument is not read.
	/// </summary>
	public void CallBackVedioRewardAdCode(string code)
	{
		AudioListener.pause = false;
	}
}
