/*
 * Shows and hides a settings popup with iTween animations and sounds, driven by mouse raycasts.
 * Awake stores the static instance and instantly hides the sound button, and Start hides the page,
 * which also requests menu rotation ads for the current day. ShowPage activates the object and
 * plays the slide, scale and fade sequence. A mouse-down raycast on a collider named CloseBtn
 * plays the button sound and the reverse animation, which calls HidePage after 0.5 seconds.
 */
using UnityEngine;

public class SettingPage : MonoBehaviour {

	public Transform _settingPage;
	public GameObject _settingBoxBg;
	public GameObject _settingSoundBtn;
	public GameObject _settingCloseBtn;
	public AudioSource[] Allaudio;
	public AudioSource _popup_Sound;
	public AudioSource _Btn_Sound;
	
	public static SettingPage Instnce;
	
	private readonly Vector3 mOkayBtnScaling = new Vector3(0.59f, 0.59f, 1f);
	private readonly Vector3 mPastryScaling = new Vector3(1.2f, 1.2f, 1.2f);
	/// <summary>
	/// Y of zero collapses the buttons vertically while they fade out.
	/// </summary>
	private readonly Vector3 mReScale = new Vector3(1.2f, 0f, 1f);
 
 void Awake () {
 		Instnce = this;
 		
 	   // A 0.001-second fade to alpha 0 makes the sound button start invisible so
 	   // SettingPageAnimation can fade it in.
 	   iTween.FadeTo(_settingSoundBtn.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.001f));	 	
 }
 


 public void ShowPage(){
 		
 		gameObject.SetActive(true);
 		SettingPageAnimation();
 }
 
 public void HidePage(){
 		
 		// Runs on every hide, including the one from Start, so ads are requested even if the page
 		// was never opened.
 		GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.menu, false);
 		gameObject.SetActive(false);
 }
 

 
 void Start () {
 		HidePage();
 }
 
 
 
 #region Setting Page animation
    private void SettingPageAnimation()
    {
       // The box slides to y = 1 from 0.1 to 0.5 seconds; the buttons start at 0.4 seconds, as the
       // slide ends.
       iTween.MoveTo(_settingBoxBg.gameObject, iTween.Hash("y", 1.0f, "time", 0.4f, "delay", 0.1, "easetype", "easeOutBack"));
       // The sound button grows to 1.4 times the close button's scale, 0.59 * 1.4 = 0.826.
       iTween.ScaleTo(_settingSoundBtn, iTween.Hash("scale", mOkayBtnScaling * 1.4f, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
	   iTween.FadeTo(_settingSoundBtn.gameObject, iTween.Hash("alpha", 1.0f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));
	   iTween.ScaleTo(_settingCloseBtn, iTween.Hash("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
	   iTween.FadeTo(_settingCloseBtn.gameObject, iTween.Hash("alpha", 1.0f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));
	  
	   _popup_Sound.Play();
    }

     private void BackAnimation()
    {
       iTween.MoveTo(_settingBoxBg.gameObject, iTween.Hash("y", 10f, "time", 0.4f, "delay", 0.2, "easetype", "easeOutBack"));
       iTween.ScaleTo(_settingSoundBtn, iTween.Hash("scale", mReScale, "time", 0.4f, "delay", 0.1f, "easetype", "easeOutElastic"));
	   iTween.FadeTo(_settingSoundBtn.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.4, "delay", 0.1f, "easetype", "easeOutElastic"));
	   iTween.ScaleTo(_settingCloseBtn, iTween.Hash("scale", mReScale, "time", 0.4f, "delay", 0.1f, "easetype", "easeOutElastic"));
	   iTween.FadeTo(_settingCloseBtn.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.4, "delay", 0.1f, "easetype", "easeOutElastic"));
	  
	   _popup_Sound.Play();
	   // Invoke calls HidePage by its string name, so renaming the method silently stops the page
	   // from closing.
	   Invoke("HidePage", 0.5f);
    }
 #endregion
   void Update()
    {
     // A single click triggers both handlers: the punch feedback on release and the close action
     // on press.
     if (Input.GetMouseButtonUp(0))
     {
         anim();
     }
     if (Input.GetMouseButtonDown(0))
     {
         MouseClickControls();
     }
    }
    
    
       void anim()
     {
         //On mouse up, cast a ray from mouse position

         Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
         RaycastHit hit;
	      //Did we hit an object?
	      if (Physics.Raycast(myRay, out hit, 10000.0f))
	      {
	        if (hit.collider.name == "CloseBtn")
	        {
	          
	              // Punches local scale by 0.5 on X and 0.2 on Y over 0.4 seconds, then returns to
	              // the original scale.
	              iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.5, "y", 0.2, "time", 0.4, "islocal", true, "easetype", iTween.EaseType.easeInBounce));
	        
	        }
	      }
     
     }
     
     void MouseClickControls()
     {
         //On mouse down, cast a ray from mouse position
         Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
         RaycastHit hit;
         
         //Did we hit an object?
         if (Physics.Raycast(myRay, out hit, 10000.0f))
         {
             if (hit.collider.name == "CloseBtn")
             {
              _Btn_Sound.Play();
               BackAnimation();
             }
         }
     }
     

}
