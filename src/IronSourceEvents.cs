/*
 * Keeps a scene-persistent MobileController object and resumes audio when a reward-video code
 * arrives.
 */
using UnityEngine;

public class IronSourceEvents : MonoBehaviour
{
	private void Awake()
	{
		gameObject.name = "MobileController";
		DontDestroyOnLoad(gameObject);
	}

	public void CallBackVedioRewardAdCode(string code)
	{
		AudioListener.pause = false;
	}
}
