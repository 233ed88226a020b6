/*
 * Confirmation popup for resetting level progress. Awake registers the static instance and makes
 * the Yes button transparent, and Start hides the popup. ShowPage slides the box in and grows the
 * buttons, and BackAnimation reverses that and deactivates the popup 0.5 seconds later. A press on
 * NoBtn only closes it, while YesBtn first writes 1 to the "DeliciousCakeCup_dayno" preference.
 * Releasing over CloseBtn gives a punch-scale effect.
 */
using UnityEngine;

public class LevelsResetPage : MonoBehaviour {

	public Transform _lResetPage;
	
	public GameObject _lResetBoxBg;
	public GameObject _lResetYesBtn;
	public GameObject _lResetNoBtn;

	public AudioSource[] Allaudio;
	public AudioSource _popup_Sound;
	public AudioSource _Btn_Sound;


	private readonly Vector3 mOkayBtnScaling = new Vector3(1f, 1f, 1f);
	private readonly Vector3 mPastryScaling = new Vector3(1.2f, 1.2f, 1.2f);
	/// <summary>
	/// Y scale 0 flattens the buttons vertically while keeping their width.
	/// </summary>
	private readonly Vector3 mReScale = new Vector3(1f, 0f, 1f);

	public static LevelsResetPage Instnce ;

	void Awake()
	{
		// Awake runs before Start deactivates the object, so Instnce is already set when the popup
		// is hidden.
		Instnce  = this;
		iTween.FadeTo(_lResetYesBtn.gameObject, iTween.Hash("alpha", 0f, "time", 0.001f));
	}
	#region Visibility Control
	
	public void ShowPage()
	{
		gameObject.SetActive(true);
		SettingPageAnimation();
	}
	public void HidePage()
	{
		gameObject.SetActive(false);
	}
	#endregion
	// Use this for initialization
	void Start () {

		HidePage();


	}
	#region Animations
	
	private void SettingPageAnimation()
	{
		// The box moves to y 1 to show and to y 10 in BackAnimation to leave the view.
		iTween.MoveTo(_lResetBoxBg.gameObject, iTween.Hash("y", 1f, "time", 0.4f, "delay", 0.1, "easetype", "easeOutBack"));

		iTween.ScaleTo(_lResetYesBtn, iTween.Hash("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.FadeTo(_lResetYesBtn.gameObject, iTween.Hash("alpha", 1f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));

		iTween.ScaleTo(_lResetNoBtn, iTween.Hash("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
		iTween.FadeTo(_lResetNoBtn.gameObject, iTween.Hash("alpha", 1f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));

		_popup_Sound.Play ();
	}
	
	private void BackAnimation()
	{
		iTween.MoveTo(_lResetBoxBg.gameObject, iTween.Hash("y", 10f, "time", 0.4f, "delay", 0.2, "easetype", "easeOutBack"));
		
		iTween.ScaleTo(_lResetYesBtn, iTween.Hash("scale", mReScale, "time", 0.4f, "delay", 0.1f, "easetype", "easeOutElastic"));
		iTween.FadeTo(_lResetYesBtn.gameObject, iTween.Hash("alpha", 0f, "time", 0.4, "delay", 0.1f, "easetype", "easeOutElastic"));
		
		iTween.ScaleTo(_lResetNoBtn, iTween.Hash("scale", mReScale, "time", 0.4f, "delay", 0.1f, "easetype", "easeOutElastic"));
		iTween.FadeTo(_lResetNoBtn.gameObject, iTween.Hash("alpha", 0f, "time", 0.4, "delay", 0.1f, "easetype", "easeOutElastic"));

		_popup_Sound.Play ();
		// The button tweens end at 0.5 s (0.1 delay plus 0.4 time), which matches the deactivation
		// delay.
		Invoke ("HidePage" , 0.5f);
	}
	#endregion
	// Update is called once per frame
	void Update () 
	{
		// A single click triggers both branches on different frames: the press runs the button
		// action and the release runs the punch effect.
		if (Input.GetMouseButtonUp (0)) 
		{
			anim ();
		}
		if (Input.GetMouseButtonDown(0))
		{
			MouseClickControls();
		}
	}

	void anim()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, 10000))
		{
			if (hit.collider.name == "CloseBtn")
			{
				// The punch scale is local and uses amounts of 0.5 on x and 0.2 on y over 0.4
				// seconds.
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.5, "y", 0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));
			}			
		}
	}

	void MouseClickControls()
	{
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, 10000))
		{
			if (hit.collider.name == "NoBtn")
			{
				_Btn_Sound.Play ();
				BackAnimation();
			}
			
			if (hit.collider.name == "YesBtn")
			{
				// The preference is written before the close animation, so it is saved even though
				// the popup only hides 0.5 seconds later.
				PlayerPrefs.SetInt("DeliciousCakeCup_dayno", 1);
				_Btn_Sound.Play ();
				BackAnimation();
			}
		}
	}
}
