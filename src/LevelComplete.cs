/*
 * Runs the level-complete popup: Start hides it, makes its pastries and next button transparent,
 * and zeroes the Daygenration counters. ShowPage then turns the page on, plays a timed tween
 * sequence, and queues a star effect and an ad. The animation also adds the day's cash to the
 * saved total and shows both numbers. While the page is active, each left click is raycast, and
 * hitting the next or menu button clears the day counters and loads another scene.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
	
	public Transform _LCPage;
	public GameObject _LCBoxBg;
	public GameObject _LCPastry_1;
	public GameObject _LCPastry_2;
	public GameObject _LCNextBtn;
	public GameObject _LCHomeBtn;
	public GameObject stareff;
	public TextMesh CoinScore;
	public TextMesh TotalScore;
	public AudioSource[] Allaudio;
	public AudioSource LCsound;
	public AudioSource _popup_Sound;
	public AudioSource _Btn_Sound;
	/// <summary>
	/// Static handle, set in Start to the instance that started last.
	/// </summary>
	public static LevelComplete mee;	
	readonly Vector3 mOkayBtnScaling = new Vector3 (1f, 1f, 1f);
	/// <summary>
	/// Target scale for both pastries; ScaleTo grows them to 1.2 times size.
	/// </summary>
	readonly Vector3 mPastryScaling = new Vector3 (1.2f, 1.2f, 1.2f);
	readonly Vector3 mPastryRoation = new Vector3 (0f, 0f, 0f);
	
	void Start ()
	{
		mee = this;
		HidePage ();		
		// A 0.001 s fade acts as an instant hide, so LCPageAnimation can fade these objects back
		// up to alpha 1.
		iTween.FadeTo (_LCNextBtn.gameObject, iTween.Hash ("alpha", 0f, "time", 0.001f));
		iTween.FadeTo (_LCPastry_1.gameObject, iTween.Hash ("alpha", 0f, "time", 0.001f));
		iTween.FadeTo (_LCPastry_2.gameObject, iTween.Hash ("alpha", 0f, "time", 0.001f));
		Daygenration.targetSerial = 0;
		Daygenration.CustmerNum = 0;
	}
	void efffun()
	{
		stareff.SetActive (true);
	}
	public void ShowPage ()
	{
		gameObject.SetActive (true);
		MainGame.mee.other_game_icons.SetActive (true);
		// Timing: the box starts moving at 0.1 s, the star effect appears at 0.5 s, and the ad
		// shows at 0.75 s.
		Invoke ("efffun", 0.5f);		
		LCPageAnimation ();
		// Each showing refills Allaudio with every active AudioSource in the scene.
		Allaudio = FindObjectsOfType<AudioSource> ();
		Invoke ("ShowAd", 0.75f);
	}
	
	void ShowAd ()
	{		
		GirlGameConfigs.mee.showRotationAds (Daygenration._CURRENTDAY, AdsPageType.lc, false);
	}
	
	public void HidePage ()
	{
		if (MainGame.mee) {
			MainGame.mee.other_game_icons.SetActive (false);
		}
		
		gameObject.SetActive (false);
	}
	void LCPageAnimation ()
	{	
		LCsound.Play ();
		iTween.MoveTo (_LCBoxBg.gameObject, iTween.Hash ("y", 0.3f, "time", 0.4f, "delay", 0.1, "easetype", "easeOutBack"));
		iTween.FadeTo (_LCPastry_1.gameObject, iTween.Hash ("alpha", 1f, "time", 0.4f, "delay", 0.5f));
		iTween.FadeTo (_LCPastry_2.gameObject, iTween.Hash ("alpha", 1f, "time", 0.4f, "delay", 0.5f));
		iTween.RotateTo (_LCPastry_1, iTween.Hash ("rotation", mPastryRoation, "time", 0.4f, "delay", 0.7f, "easetype", "easeInOutSine"));
		iTween.RotateTo (_LCPastry_2, iTween.Hash ("rotation", mPastryRoation, "time", 0.4f, "delay", 0.7f, "easetype", "easeInOutSine"));
		iTween.ScaleTo (_LCPastry_1, iTween.Hash ("scale", mPastryScaling, "time", 0.2f, "delay", 0.5f, "easetype", "easeInOutSine"));
		iTween.ScaleTo (_LCPastry_2, iTween.Hash ("scale", mPastryScaling, "time", 0.2f, "delay", 0.5f, "easetype", "easeInOutSine"));
		iTween.ScaleTo (_LCNextBtn, iTween.Hash ("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.FadeTo (_LCNextBtn.gameObject, iTween.Hash ("alpha", 1f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.ScaleTo (_LCHomeBtn, iTween.Hash ("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.FadeTo (_LCHomeBtn.gameObject, iTween.Hash ("alpha", 1f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));
		// Adds this day's cash to the saved "Totalscore" on each call: a saved 300 plus 50 gained
		// becomes 350, which is both stored and displayed.
		PlayerPrefs.SetInt ("Totalscore", PlayerPrefs.GetInt ("Totalscore") + Daygenration._CASHGAINED);
		Daygenration._TOTALSCORE = PlayerPrefs.GetInt ("Totalscore");
		CoinScore.text = Daygenration._CASHGAINED.ToString ();
		TotalScore.text = Daygenration._TOTALSCORE.ToString ();
		_popup_Sound.Play ();
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			MouseClickControls ();
		}
	}
	
	void MouseClickControls ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		// Buttons are matched by collider GameObject name within a 10000-unit ray.
		if (Physics.Raycast (ray, out hit, 10000.0f)) {
				
			if (hit.collider.name == "LCNextBtn") {
				Daygenration._CURRENTDAY++;
				// The new day number is saved before the next scene loads.
				PlayerPrefs.SetInt ("DeliciousCakeCup_dayno", Daygenration._CURRENTDAY);
				
				if (PlayerPrefs.HasKey ("DeliciousCakeCup_dayno")) {
					Daygenration._CURRENTDAY = PlayerPrefs.GetInt ("DeliciousCakeCup_dayno");
				}
				
				Daygenration.targetSerial = 0;
				Daygenration.CustmerNum = 0;
				// Clearing the cash means the next page showing adds only what the new day earns.
				Daygenration._CASHGAINED = 0;
				Application.LoadLevel ("InGame");
				MainGame.mee.ResetAllPositions ();
			}
		
			if (hit.collider.name == "LCMenuBtn") {
				Daygenration.targetSerial = 0;
				Daygenration.CustmerNum = 0;
				Daygenration._CASHGAINED = 0;
				MainGame.mee.ResetAllPositions ();
				Application.LoadLevel ("MenuPage");
			}
		}
	}
}
