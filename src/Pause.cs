/*
 * Runs the in-game pause popup, which is hidden at start and shown on demand. ShowPage activates
 * it and plays an entrance tween, then freezes the game by setting Time.timeScale to 0 once the
 * tweens are done. Clicks are raycast on press. The close button restores timeScale, plays the
 * exit tween and hides the page shortly after. The menu button restores timeScale and loads the
 * menu scene. The other-game icons under MainGame.mee are shown and hidden with the page, and
 * their names open web views 1 to 5.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public Transform _pausePage;
	public GameObject _pauseBoxBg;
	
	public GameObject _pausePastry_1;
	public GameObject _pausePastry_2;
	
	public GameObject _pauseCloseBtn;
	public GameObject _pauseHomeBtn;
	
	public AudioSource[] Allaudio ;
	public AudioSource _popup_Sound;
	public AudioSource _Btn_Sound;
	
	public static Pause Instnce;
	/// <summary>
	/// Tween targets. mPastryRoation is the zero vector: it serves as the upright rotation and, in
	/// PausePageBack, as the zero scale the buttons shrink to.
	/// </summary>
	private readonly Vector3 mOkayBtnScaling = new Vector3(0.7820676f, 0.7820676f, 1f);
	private readonly Vector3 mPastryScaling = new Vector3(1.2f, 1.2f, 1.2f);
	private readonly Vector3 mPastryRoation = new Vector3(0f, 0f, 0f);
	
	void Awake () {
			Instnce = this;
	
		// Starts the close button and both pastries transparent so the entrance can fade them in.
		iTween.FadeTo(_pauseCloseBtn.gameObject, iTween.Hash("alpha",0f, "time",0.001f));
		
		iTween.FadeTo(_pausePastry_1.gameObject, iTween.Hash("alpha",0f, "time",0.001f));
		iTween.FadeTo(_pausePastry_2.gameObject, iTween.Hash("alpha",0f, "time",0.001f));
		

	}
	public void ShowPage () {
		// Drops a hide still pending from a recent close, which would otherwise deactivate the
		// page that was just reopened.
		CancelInvoke("TimeScllOn");
		gameObject.SetActive(true);
		MainGame.mee.other_game_icons.SetActive(true);
		PausePageAnimation();
		}
	public void HidePage () {
		MainGame.mee.other_game_icons.SetActive(false);
		
		gameObject.SetActive(false);
		}
	
	// Use this for initialization
	void Start () {
		// Awake has already set Instnce, so the page can be shown later even though it starts out
		// inactive.
		HidePage();
		}
	void PausePageAnimation(){

			_popup_Sound.Play();

		iTween.MoveTo(_pauseBoxBg.gameObject, iTween.Hash("y",0f,"time",0.4f,"delay",0.1,"easetype","easeOutBack"));

			iTween.FadeTo(_pausePastry_1.gameObject,iTween.Hash("alpha",1f,"time",0.4f,"delay",0.5f));
			iTween.FadeTo(_pausePastry_2.gameObject,iTween.Hash("alpha",1f,"time",0.4f,"delay",0.5f));

			iTween.RotateTo(_pausePastry_1,iTween.Hash("rotation",mPastryRoation,"time",0.4f,"delay",0.7f,"easetype","easeInOutSine"));
			iTween.RotateTo(_pausePastry_2,iTween.Hash("rotation",mPastryRoation,"time",0.4f,"delay",0.7f,"easetype","easeInOutSine"));
			

			iTween.ScaleTo(_pausePastry_1.gameObject,iTween.Hash("scale", mPastryScaling,"time",0.2f,"delay",0.5f,"easetype","easeInOutSine"));
			iTween.ScaleTo(_pausePastry_2.gameObject,iTween.Hash("scale",mPastryScaling,"time",0.2f,"delay",0.5f,"easetype","easeInOutSine"));
			

			iTween.ScaleTo(_pauseCloseBtn.gameObject,iTween.Hash("scale",mOkayBtnScaling,"time",0.4f,"delay",0.4f,"easetype","easeOutElastic"));
			iTween.FadeTo(_pauseCloseBtn.gameObject,iTween.Hash("alpha",1f,"time",0.4,"delay",0.4f,"easetype","easeOutElastic"));
			
			iTween.ScaleTo(_pauseHomeBtn.gameObject,iTween.Hash("scale",mOkayBtnScaling,"time",0.4f,"delay",0.4f,"easetype","easeOutElastic"));
			iTween.FadeTo(_pauseHomeBtn.gameObject,iTween.Hash("alpha",1f,"time",0.4,"delay",0.4f,"easetype","easeOutElastic"));

			// The freeze comes at 1.2 s, after the longest entrance tween (0.7 s delay plus 0.4 s)
			// has ended. iTween and Invoke both run on scaled time, so freezing earlier would
			// stall them partway.
			Invoke("TimeSclling", 1.2f);
	}
	
	void PausePageBack(){
 
		iTween.MoveTo(_pauseBoxBg.gameObject,iTween.Hash("y",10f,"time",0.4f,"delay",0.3,"easetype","easeOutBack"));
 
			iTween.FadeTo(_pausePastry_1.gameObject,iTween.Hash("alpha",0f,"time",0.4f,"delay",0.2f));
			iTween.FadeTo(_pausePastry_2.gameObject,iTween.Hash("alpha",0f,"time",0.4f,"delay",0.2f));
			
			iTween.RotateTo(_pausePastry_1,iTween.Hash("rotation",mPastryRoation,"time",0.4f,"delay",0.2f,"easetype","easeInOutSine"));
			iTween.RotateTo(_pausePastry_2,iTween.Hash("rotation",mPastryRoation,"time",0.4f,"delay",0.2f,"easetype","easeInOutSine"));

			iTween.ScaleTo(_pauseCloseBtn.gameObject,iTween.Hash("scale",mPastryRoation,"time",0.4f,"delay",0.4f,"easetype","easeOutElastic"));
			iTween.FadeTo(_pauseCloseBtn.gameObject,iTween.Hash("alpha",0f,"time",0.4,"delay",0.4f,"easetype","easeOutElastic"));
			
			iTween.ScaleTo(_pauseHomeBtn.gameObject,iTween.Hash("scale",mPastryRoation,"time",0.4f,"delay",0.4f,"easetype","easeOutElastic"));
			iTween.FadeTo(_pauseHomeBtn.gameObject,iTween.Hash("alpha",0f,"time",0.4,"delay",0.4f,"easetype","easeOutElastic"));

			_popup_Sound.Play();
			// HidePage runs 0.8 s later, once the last exit tween (0.4 s delay, 0.4 s long) has ended.
			Invoke("TimeScllOn", 0.8f);
	}
	void TimeScllOn()
	{
		Instnce.HidePage();
		}
	
	 void TimeSclling(){
			Time.timeScale=0;
			}
	
	// Update is called once per frame
	void Update () {
	
	// Input is read in Update, which still runs at timeScale 0, so the buttons respond while
	// paused. Clicks are handled only while the page is active, because Update does not run on an
	// inactive object.
	if(Input.GetMouseButtonDown(0)){
	
	MouseClickControls();
	
	}
		
	}
	
	void MouseClickControls () {
	 
	 
		Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit _raycastHit;
		
		if(Physics.Raycast(_ray, out _raycastHit, 10000f)){
			 if(_raycastHit.collider.name == "PauseCloseBtn")
			{
				_Btn_Sound.Play();
				// timeScale must go back to 1 before the exit tweens and the delayed hide, or they
				// would never advance; a freeze still pending from the opening is dropped.
				CancelInvoke("TimeSclling");
				Time.timeScale=1;
				PausePageBack();
			}
			if(_raycastHit.collider.name == "PauseMenuBtn")
			{
				_Btn_Sound.Play();
				// timeScale is global and survives the scene load, so it is reset first; otherwise
				// the menu would open frozen.
				Time.timeScale=1;
				Application.LoadLevel("MenuPage");
			}
			// Same icon names and web view indexes as on the menu, including the trailing space in
			// "cooking ".
			if(_raycastHit.collider.name=="makeup"){
				print("cooking..........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(1);
				}
				if(_raycastHit.collider.name=="cooking "){
				print("cooking..........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(2);
				}
				if(_raycastHit.collider.name=="princess"){
				print("cooking..........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(3);
				}
				if(_raycastHit.collider.name=="baby"){
				print("cooking..........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(4);
				}
				if(_raycastHit.collider.name=="playmore"){
				print("cooking..........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(5);
				}
		}
		
		} 
}
