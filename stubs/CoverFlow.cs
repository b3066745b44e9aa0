// Stand-in for the VR reward-ad SDK (not rebuilt): the ad cube, its settings and its events.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI.CoverFlow
{
	public class CubeSettings : MonoBehaviour
	{
		public bool isReward;
		public List<GameObject> objectsToHide = new List<GameObject>();
	}

	public class CubeManager : MonoBehaviour
	{
		public void StartCubeMode()
		{
			foreach (GameObject hidden in transform.parent.GetComponent<CubeSettings>().objectsToHide)
				hidden.SetActive(false);
			Host.Log("ad: reward ad cube plays");
		}
	}

	public class AdvrEventSystem : MonoBehaviour
	{
		public event Action OnAdLoaded;
		public event Action OnAdFailed;
		public event Action OnRewardFinished;
		public event Action<long> OnSkipClicked;

		void Start()
		{
			Host.Log("ad: reward ad loaded");
			OnAdLoaded?.Invoke();
		}

		// The ad network's answers, raised by the host.
		public void Answer(string answer, long skipTime)
		{
			Host.Log("ad: reward ad " + answer);
			if (answer == "reward")
				OnRewardFinished?.Invoke();
			else if (answer == "skip")
				OnSkipClicked?.Invoke(skipTime);
			else if (answer == "fail")
				OnAdFailed?.Invoke();
		}
	}
}
