/*
 * Opens the day's target popup: it loads the saved day, creates that day, stores the customer
 * count and target cash in Daygenration statics, writes the day number and target to text meshes,
 * and animates the box, two pastries and okay button with iTween. Awake stores the instance and
 * makes the animated elements transparent, so ShowPage, called from Start, can fade them in.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetsLevel : MonoBehaviour {
	
	public TextMesh dayno;
	public TextMesh target;
	public Transform  _targetPage;
	public GameObject _targetBoxBg;
	public GameObject _targetPastry_1;
	public GameObject _targetPastry_2;
	public GameObject _targetOkayBtn;

	public AudioSource[] Allaudio;
	public AudioSource _popup_Sound;
	public AudioSource _popupHip_Sound;
	
	public static TargetsLevel Instnce;
	
	private readonly Vector3 mOkayBtnScaling = new Vector3(1.15f, 1.15f, 1f);
    private readonly Vector3 mPastryScaling = new Vector3(1.2f, 1.2f, 1.2f);
	/// <summary>
	/// All-zero Euler angles, so the pastries rotate back to no rotation.
	/// </summary>
	private readonly Vector3 mPastryRoation = new Vector3(0f, 0f, 0f);
	
 void Awake () {
 		Instnce = this;
 		
 		
 		// A 0.001-second fade to alpha 0 hides these objects at once, before any animation runs.
 		iTween.FadeTo(target.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.001f));	
    	iTween.FadeTo(_targetOkayBtn.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.001f));			
    	iTween.FadeTo(_targetPastry_1.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.001f));			
    	iTween.FadeTo(_targetPastry_2.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.001f));			
 }
 
	
	
 public void ShowPage(){
 		
 		gameObject.SetActive(true);
 		
 		// The day is read first because CreateDay and GetTargetCash take it as an argument;
 		// TotalCreatedCustomers is called only after CreateDay.
 		Daygenration._CURRENTDAY = DayController.obj.GetSavedDay();
		
		//This is the new create day function
		DayController.obj.CreateDay(Daygenration._CURRENTDAY, null, -1);
		
		Daygenration._DAYCUSTOMERS = DayController.obj.TotalCreatedCustomers();
		Daygenration._TARGETCASH = DayController.obj.GetTargetCash(Daygenration._CURRENTDAY);
		

 		dayno.text = Daygenration._CURRENTDAY.ToString();
 		target.text = Daygenration._TARGETCASH.ToString();
 		
 		_popup_Sound.Play();
 		TargetPageAnimation();
 }
 
 public void HidePage (){
 		
 		gameObject.SetActive(false);
 }
 
 
 
 void Start () {
   		ShowPage();
 }
 
  
  
  
 #region TargetsPage animation
    private void TargetPageAnimation()
    {
       
       // The box slides in from 0.1 seconds, the okay button appears at 0.4, the pastries fade and
       // scale from 0.5 and rotate from 0.7, and the target text fades in over one second starting
       // at 1.
       iTween.MoveTo(_targetBoxBg.gameObject, iTween.Hash("y", 0.3f, "time", 0.4f, "delay", 0.1, "easetype", "easeOutBack"));
       iTween.FadeTo(target.gameObject, iTween.Hash("alpha", 1.0f, "time", 1, "delay", 1, "easetype", "easeOutElastic"));
       
       iTween.FadeTo(_targetPastry_1.gameObject, iTween.Hash("alpha", 1.0f, "time", 0.4f, "delay", 0.5f));
	   iTween.FadeTo(_targetPastry_2.gameObject, iTween.Hash("alpha", 1.0f, "time", 0.4f, "delay", 0.5f));
	   iTween.RotateTo(_targetPastry_1, iTween.Hash("rotation", mPastryRoation, "time", 0.4f, "delay", 0.7f, "easetype", "easeInOutSine"));
	   iTween.RotateTo(_targetPastry_2, iTween.Hash("rotation", mPastryRoation, "time", 0.4f, "delay", 0.7f, "easetype", "easeInOutSine"));
	   
	   // This 0.2-second scale ends at 0.7 seconds, just as the rotation starts.
	   iTween.ScaleTo(_targetPastry_1, iTween.Hash("scale", mPastryScaling, "time", 0.2f, "delay", 0.5f, "easetype", "easeInOutSine"));
	   iTween.ScaleTo(_targetPastry_2, iTween.Hash("scale", mPastryScaling, "time", 0.2f, "delay", 0.5f, "easetype", "easeInOutSine"));
       
       iTween.ScaleTo(_targetOkayBtn, iTween.Hash("scale", mOkayBtnScaling, "time", 0.4f, "delay", 0.4f, "easetype", "easeOutElastic"));
	   iTween.FadeTo(_targetOkayBtn.gameObject, iTween.Hash("alpha", 1.0f, "time", 0.4, "delay", 0.4f, "easetype", "easeOutElastic"));
	   // Invoke plays the second sound by string name 0.8 seconds later, so renaming PastrySound
	   // silently stops it.
	   Invoke("PastrySound", 0.8f);
    }
    
         private void PastrySound()
         {
           _popupHip_Sound.Play();
         }
 #endregion
 
	void Update () {
	}
}
