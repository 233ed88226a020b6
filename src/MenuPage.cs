/*
 * Runs the title screen. On wake it restores or seeds the two unlock strings kept in PlayerPrefs.
 * Start then requests a menu ad and plays a staggered tween sequence that brings in the
 * background, title and buttons. Each frame, a press raycasts from the main camera and gives the
 * touched button a punch-scale bounce, and some buttons also request a blank-page ad. The release
 * raycasts again and performs the button's action: it loads the game scene, opens the settings,
 * store or reset page through their static instances, or opens a web view by index.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
	
	public GameObject _menuBg;
	public GameObject _menuTitle;
	
	public GameObject _playBtn;
	public GameObject _settingsbtn;
	public GameObject _storebtn;
	public GameObject _lRestBtn;
	
	public GameObject other_game_icons;
	
	
	public AudioSource[] Allaudio ;
	public AudioSource _Btn_Sound;
	
	/// <summary>
	/// Assigned in Awake, so other objects can rely on it from their Start but not from their own
	/// Awake.
	/// </summary>
	public static MenuPage instance;

	/// <summary>
	/// Mirrors the PlayerPrefs key DCC_locks. Awake and unlockAll set it, and each change is
	/// written back to that key at once.
	/// </summary>
	public string pastry_lock; 
	/// <summary>
	/// Mirrors the PlayerPrefs key DCC_flavours and is kept in step with pastry_lock.
	/// </summary>
	public string flavour_unlock; 
	/// <summary>
	/// Target scales for the entrance tweens; mBgScaling is the background's final full size.
	/// </summary>
	private readonly Vector3 mTitleScaling = new Vector3(0.68f, 0.68f, 1f);
	private readonly Vector3 mPlayBtnScaling = new Vector3(0.3f, 0.3f, 1f);
	private readonly Vector3 mresetBtnScaling = new Vector3(0.5f, 0.5f, 1f);
	private readonly Vector3 mSettingsScaling = new Vector3(0.18f, 0.18f, 1f);
	private readonly Vector3 mStorecaling = new Vector3(0.18f, 0.18f, 1f);
	private readonly Vector3 mBgScaling = new Vector3(1f, 1f, 1f);
	
	void Awake () {
	
		instance = this;
		// Snaps the title into place and to alpha 0 almost instantly, so MenuAnimation's fade
		// starts from an invisible title.
		iTween.MoveTo(_menuTitle.gameObject, iTween.Hash("y", 2.9f, "time", 0.001f));
		iTween.FadeTo(_menuTitle.gameObject, iTween.Hash("alpha", 0f, "time", 0.0001f));
		
		// On the first run both keys are seeded with defaults, so later reads never fall back to
		// the empty string that GetString returns for a missing key. Later runs load what was
		// saved, including anything unlockAll wrote.
		if (!PlayerPrefs.HasKey("DCC_locks"))
				{
		pastry_lock = "00011";
		PlayerPrefs.SetString("DCC_locks",pastry_lock);
				
		flavour_unlock="1";
		PlayerPrefs.SetString("DCC_flavours",flavour_unlock);
				print("Assign val"+pastry_lock);
				}
				else{
				
				pastry_lock=PlayerPrefs.GetString("DCC_locks");
				flavour_unlock = PlayerPrefs.GetString("DCC_flavours");
				print("getting val"+pastry_lock);
				}
	
	}
	/// <summary>
	/// Overwrites both saved strings with their all-unlocked values and updates the fields to
	/// match. Only SetString is called, so the values reach disk when Unity next saves PlayerPrefs.
	/// </summary>
	public void unlockAll()
	{
		pastry_lock = "00000";
		PlayerPrefs.SetString("DCC_locks",pastry_lock);
				
		flavour_unlock = "0";
		PlayerPrefs.SetString("DCC_flavours",flavour_unlock);
		
	
	
	}
	
	// Use this for initialization
	void Start () {
		
		// Requests the menu-page ad for the current day before the entrance animation starts.
		GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.menu, false);
		adcount++;
		MenuAnimation();
		
		
	}
	
	int adcount;
	
	/// <summary>
	/// The entrance is staggered by delay. The background moves and scales over 3 s from 0.1 s, the
	/// title fades and scales in at 1 s, and the play button follows at 2 s. Settings, store and
	/// reset come at 2.5 s, and the other-game icons slide to y = 1 at 3 s.
	/// </summary>
	void MenuAnimation(){
	
		iTween.ScaleTo(_menuBg, iTween.Hash("scale", mBgScaling, "time", 3f));
		iTween.MoveTo(_menuBg.gameObject, iTween.Hash("y", 2.4f, "time", 3f,"delay", 0.1, "easetype", "easeOutExpo"));
	
		
		iTween.ScaleTo(_menuTitle, iTween.Hash("scale", mTitleScaling, "time", 1f, "delay", 1));
		iTween.FadeTo(_menuTitle.gameObject, iTween.Hash("alpha", 1f, "time", 1, "delay", 1));
		iTween.MoveTo(_menuTitle.gameObject, iTween.Hash("y", 2.9f, "time", 0.01f));
	
	iTween.FadeTo(_playBtn.gameObject, iTween.Hash("alpha", 1f, "time", 1, "delay", 2, "easetype", "easeOutElastic"));
	
	iTween.FadeTo(_settingsbtn.gameObject, iTween.Hash("alpha", 1f, "time", 1, "delay", 2.5, "easetype", "easeOutElastic"));
	
	iTween.FadeTo(_storebtn.gameObject, iTween.Hash("alpha", 1f, "time", 1, "delay", 2.5, "easetype", "easeOutElastic"));
	
	iTween.ScaleTo(_lRestBtn, iTween.Hash("scale", mresetBtnScaling, "time", 0.4f, "delay", 2.5f, "easetype", "easeOutElastic"));

			iTween.FadeTo(_lRestBtn.gameObject,iTween.Hash("alpha",1f,"time",1,"delay",2.5,"easetype","easeOutElastic"));
			
			
		iTween.MoveTo(other_game_icons,iTween.Hash("y",1,"time",0.5,"delay",3f));	
	}


	// Update is called once per frame
	void Update () {
	
		
	
		// The release triggers the action and the press only the bounce. A press dragged off
		// before release still bounces, but the action goes to whatever lies under the release
		// point.
		if(Input.GetMouseButtonUp(0)){
			MouseClickControls();
		}
		
		if(Input.GetMouseButtonDown(0)){
			anim();
		}
		
		
		
		
	}
	
	/// <summary>
	/// Gives press feedback only by punching the hit button's local scale. Settings, store and
	/// reset also request a blank-page ad, and Share calls shareFB. Unlike MouseClickControls, this
	/// is not blocked by the exit view.
	/// </summary>
	void anim() {
		
		
		
		Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit _raycastHit;
		if(Physics.Raycast(_ray, out _raycastHit, 10000f)){
				 
			if(_raycastHit.collider.name == "PlayBtn")
			{

				iTween.PunchScale(_raycastHit.collider.gameObject, iTween.Hash("x", 0.5, "y",0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));

			}
			if(_raycastHit.collider.name == "SettingBtn")
			{

				iTween.PunchScale(_raycastHit.collider.gameObject, iTween.Hash("x", 0.5, "y",0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));
				
				GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.BlankPage, false);
			}
			if(_raycastHit.collider.name == "StoreBtn")
			{

				iTween.PunchScale(_raycastHit.collider.gameObject, iTween.Hash("x", 0.5, "y",0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));
				
				GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.BlankPage, false);
			}
			
			if(_raycastHit.collider.name == "LevelsReset")
			{

				iTween.PunchScale(_raycastHit.collider.gameObject, iTween.Hash("x", 0.5, "y",0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));
				
				GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.BlankPage, false);
			}
			if(_raycastHit.collider.name=="Share"){
				iTween.PunchScale(_raycastHit.collider.gameObject, iTween.Hash("x", 0.5, "y",0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));
				print("share");
				GirlGameConfigs.mee.shareFB("http://games.example/share/fb/");
				}
		}
		
		
		
		
		
		
		
		}
	void MouseClickControls () {
		
		Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit _raycastHit;
		// Two checks must both hold: a hit within 10000 units, and BribeviaMoreGames reporting no
		// exit view. If either fails, the release is ignored.
		if(Physics.Raycast(_ray, out _raycastHit, 10000f)&&!BribeviaMoreGames.mee.IsExitShowing){
			 
			if(_raycastHit.collider.name == "PlayBtn")
			{


Application.LoadLevel("InGame");
				_Btn_Sound.Play();
				
				
				
			}
			if(_raycastHit.collider.name == "SettingBtn")
			{
				
				_Btn_Sound.Play();
				SettingPage.Instnce.ShowPage();
				
				
				
				
			}
			if(_raycastHit.collider.name == "StoreBtn")
			{
				_Btn_Sound.Play();

				Storepage.instance.ShowPage();
				
			}
			if(_raycastHit.collider.name == "LevelsReset")
			{
				LevelsResetPage.Instnce.ShowPage();
				_Btn_Sound.Play();

				
			}
			// The five icon names are matched exactly, so the collider must also carry the
			// trailing space in "cooking ". The icons map to web view indexes 1 to 5 in this
			// order.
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
