// Plain stand-ins for the outside services the scripts reach: the AdMob interstitial ad that they
// add by name, and the share plug-in that receives CallSharePlug on the object named "Share".
// Neither shows anything; each prints what would have appeared.
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour
{
	void Start()
	{
		Engine.Effect("ad: an AdMob interstitial would show");
	}
}

public class SharePlugin : MonoBehaviour
{
	void CallSharePlug()
	{
		Engine.Effect("share: the share sheet would open");
	}
}
