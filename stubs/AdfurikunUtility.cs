// Stand-in for the interstitial ad SDK (AdfurikunUtility): no ad is shown, one line is printed.
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
	public void showIntersAd(GameObject target, int index)
	{
		Debug.Log("ad: interstitial " + index + " (no ad on this device)");
	}
}
