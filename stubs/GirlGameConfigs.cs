// Stand-ins for the ad and cross-promotion services, which are not rebuilt: each call writes one
// line saying what would be shown, and nothing is fetched.
using UnityEngine;

public enum AdsPageType { menu, ingame, BlankPage, lc, lf }

public class GirlGameConfigs : MonoBehaviour {

	public static GirlGameConfigs mee;

	void Awake () {
		mee = this;
	}

	public void showRotationAds(int day, AdsPageType page, bool force)
	{
		print("ads: rotation ad on the " + page + " page, day " + day);
	}

	public void shareFB(string url)
	{
		print("ads: share on Facebook " + url);
	}

	public void showWebViewAt(int n)
	{
		print("ads: other game " + n + " in a web view");
	}
}

/// <summary>
/// Its exit prompt is never shown: nothing in the game asks for it.
/// </summary>
public class BribeviaMoreGames : MonoBehaviour {

	public static BribeviaMoreGames mee;
	public bool IsExitShowing;

	void Awake () {
		mee = this;
	}
}
