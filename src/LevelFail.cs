/*
 * Level-fail popup that, on Start, adds the run's cash to the saved "Totalscore" preference, shows
 * the new total and hides itself with the retry button and both pastries faded to transparent.
 * ShowPage turns it back on, shows the other-game icons, runs a timed tween sequence with sounds
 * and asks for a rotation ad 0.75 seconds later. While the popup is active, each left press is
 * raycast from the main camera. A hit on the retry or menu collider clears the run counters in
 * Daygenration and loads the matching scene.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {

	public Transform _LFPage;

	public GameObject _LFBoxBg;
	public GameObject _LFPastry_1;
	public GameObject _LFPastry_2;
	public GameObject _LFRetryBtn;
	public GameObject _LFHomeBtn;
	public TextMesh TotalScore;

	public AudioSource[] Allaudio;
	public AudioSource LFsound;
	public AudioSource _popup_Sound;

	public static LevelFail mee;

	private readonly Vector3 mOkayBtnScaling = new Vector3(1f, 1f, 1f);
	private readonly Vector3 mPastryScaling = new Vector3(1.2f, 1.2f, 1.2f);

	private readonly Vector3 mPastryRoation = new Vector3(0, 0, 0);
	// Use this for initialization
	void Start () {
		
		mee = this;
		// Deactivating here stops Update, so clicks are ignored until ShowPage runs.
		HidePage();

		// A 0.001-second fade to alpha 0 makes these start invisible, so the fades in
		// LFPageAnimation run from 0 to 1.
		iTween.FadeTo(_LFRetryBtn.gameObject, iTween.Hash("alpha", 0f, "time", 0.001f));
		iTween.FadeTo(_LFPastry_1.gameObject, iTween.Hash("alpha", 0f, "time", 0.001f));
		iTween.FadeTo(_LFPastry_2.gameObject, iTween.Hash("alpha", 0f, "time", 0.001f));

		// The cash for this run is added to the stored total once per Start. For example, a stored
		// 500 plus 120 gained saves and shows 620.
		PlayerPrefs.SetInt ("Totalscore" , PlayerPrefs.GetInt ("Totalscore") + Daygenration._CASHGAINED);
		Daygenration._TOTALSCORE =	PlayerPrefs.GetInt ("Totalscore");
		TotalScore.text = Daygenration._TOTALSCORE.ToString ();

		Allaudio = GameObject.FindObjectsOfType<AudioSource>();

	}

	#region Visibility Control

	public void ShowPage()
	{
		gameObject.SetActive(true);

		MainGame.mee.other_game_icons.SetActive (true);
		LFPageAnimation();

		// The ad request waits 0.75 seconds, so it comes while the entry tweens are still playing.
		Invoke ("ShowAd" , 0.75f);
	}

	void ShowAd()
	{
		GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.lf, false);
	}

	public void HidePage()
	{
		// HidePage is first called from Start, possibly before MainGame.mee has been assigned, so
		// the icons are only touched when it exists.
		if(MainGame.mee)
		{
			MainGame.mee.other_game_icons.SetActive (false);
		}
		gameObject.SetActive(false);
	}
	#endregion
	
	#region Animations

	private void LFPageAnimation()
	{
		LFsound.Play();
		// The timeline runs as follows: the box rises to y 0.3 from 0.1 to 0.5 s, the buttons grow
		// to full size and fade in from 0.4 to 0.8 s, and the pastries fade in and scale to 1.2
		// from 0.5 s. The pastries then rotate to zero from 0.7 to 1.1 s.
		iTween.MoveTo(_LFBoxBg.gameObject, iTween.Hash("y", 0.3f, "time", 0.4f, "delay", 0.1, "easetype", "easeOutBack"));

		iTween.FadeTo(_LFPastry_1.gameObject, iTween.Hash("alpha", 1f, "time", 0.4f, "delay", 0.5f));
		iTween.FadeTo(_LFPastry_2.gameObject, iTween.Hash("alpha", 1f, "time", 0.4f, "delay", 0.5f));

		iTween.RotateTo(_LFPastry_1, iTween.Hash("rotation", mPastryRoation, "time", 0.4f, "delay", 0.7f, "easetype", "easeInOutSine"));
		iTween.RotateTo(_LFPastry_2, iTween.Hash("rotation", mPastryRoation, "time", 0.4f, "delay", 0.7f, "easetype", "easeInOutSine"));

		iTween.ScaleTo(_LFPastry_1, iTween.Hash("scale", mPastryScaling, "time", 0.2f, "delay", 0.5f, "easetype", "easeInOutSine"));
		iTween.ScaleTo(_LFPastry_2, iTween.Hash("scale", mPastryScaling, "time", 0.2f, "delay", 0.5f, "easetype", "easeInOutSine"));

		iTween.ScaleTo(_LFRetryBtn, iTween.Hash("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.FadeTo(_LFRetryBtn.gameObject, iTween.Hash("alpha", 1f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));

		iTween.ScaleTo(_LFHomeBtn, iTween.Hash("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.FadeTo(_LFHomeBtn.gameObject, iTween.Hash("alpha", 1f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));
		_popup_Sound.Play ();
	}
	#endregion
		// Update is called once per frame
	void Update () 
	{
			if (Input.GetMouseButtonDown(0))
			{
				MouseClickControls();
			}
	}
	void MouseClickControls()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		// Buttons are identified by the hit collider's GameObject name, within 10000 units of the
		// camera.
		if (Physics.Raycast(ray, out hit, 10000))
		{
			if (hit.collider.name == "LFRetryBtn")
			{

				// Both buttons clear the same three counters and call ResetAllPositions. They
				// differ only in the scene loaded and the order of those two calls.
				Daygenration.targetSerial = 0;
				Daygenration.CustmerNum = 0;
				Daygenration._CASHGAINED = 0;
				Application.LoadLevel("InGame");
				MainGame.mee.ResetAllPositions();
			}
			if (hit.collider.name == "LFMenuBtn")
			{
				
				Daygenration.targetSerial = 0;
				Daygenration.CustmerNum = 0;
				Daygenration._CASHGAINED = 0;
				MainGame.mee.ResetAllPositions();
				Application.LoadLevel("MenuPage");
			}
		}
	}
}
