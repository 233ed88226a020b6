/*
 * Drives the row of other-game icons. Start places the first and last icons at resolution-adjusted
 * x positions. From Awake onward, a self-rescheduling timer picks one icon each second and plays a
 * random punch on it. Releases are raycast from the main camera and, unless BribeviaMoreGames
 * reports its exit view showing, open web view 1 to 5 for the matching icon name.
 */
using UnityEngine;

public class Othergames : MonoBehaviour {

    public GameObject makeup;
	public GameObject cooking;
	public GameObject princess;
	public GameObject baby;
	public GameObject playmore;
	private int rnum;
	
	/// <summary>
	/// Punch amounts used by punchanim. xsc and ysc are also applied negated in one case, and rotaz
	/// is a z rotation in degrees.
	/// </summary>
	public float xsc;
	public float ysc;
	public float ypunchpos;
	public float rotaz;
	
	
	
	public AudioSource[] Allaudio ;
	public AudioSource _Btn_Sound;
	
	void Awake () {
		animateButtons();
		
	}
	
	// Use this for initialization
	void Start () {
		
		
		// The x value goes through UIResolutionSet.newPosX and is applied as a local position over
		// 0.01 s, which amounts to a snap.
		iTween.MoveTo(makeup.gameObject,iTween.Hash("x",UIResolutionSet.newPosX(-5.3f),"time",0.01,"islocal",true));
		iTween.MoveTo(playmore.gameObject,iTween.Hash("x",UIResolutionSet.newPosX(5.37f),"time",0.01,"islocal",true));
		}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetMouseButtonUp(0))
		{
			
			MouseClickControls();
		}

		
	}
	
	
	void MouseClickControls () {
	   
		
		Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit _raycastHit;
		
		if(Physics.Raycast(_ray, out _raycastHit, 10000f)&& !BribeviaMoreGames.mee.IsExitShowing){
			 
			
			if(_raycastHit.collider.name=="makeup"){
				print("makeup........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(1);
				}
				// The trailing space is part of the name being matched.
				if(_raycastHit.collider.name=="cooking "){
				print("cooking..........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(2);
				}
				if(_raycastHit.collider.name=="princess"){
				print("princess........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(3);
				}
				if(_raycastHit.collider.name=="baby"){
				print("baby...........");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(4);
				}
				if(_raycastHit.collider.name=="playmore"){
				print("playmore.................");
				_Btn_Sound.Play();
				GirlGameConfigs.mee.showWebViewAt(5);
				}
				
		}
		
		
		
	}


    void punchanim(GameObject obj)
    {
		// Integer Random.Range excludes its upper bound, so 0 to 3 picks one of the four cases
		// equally. Case 2 punches the scale inward by the negated amounts.
		switch(Random.Range(0,4)){
		
		case 0:
			iTween.PunchScale(obj, iTween.Hash("x", xsc, "y", ysc, "time", 0.5, "islocal", true, "easetype", iTween.EaseType.easeInBack));
		break;
		case 1:
			iTween.PunchPosition(obj, iTween.Hash("y", ypunchpos, "time", 0.5, "islocal", true, "easetype", iTween.EaseType.easeInBack));
		break;
		case 2:
			iTween.PunchScale(obj, iTween.Hash("x", -xsc, "y", -ysc, "time", 0.5, "islocal", true, "easetype", iTween.EaseType.easeInBack));
		break;
		case 3:
			iTween.PunchRotation(obj, iTween.Hash("z", rotaz, "time", 0.5, "islocal", true, "easetype", iTween.EaseType.easeInBack));
		break;
		
		}
		
		
		
	}
	
	
	
	void animateButtons(){
		// Values 0 to 4 map to the five icons.
		rnum = Random.Range(0, 5);
		switch (rnum){
			case 0:
			punchanim(makeup);
			break;
			case 1:
			punchanim(cooking);
			break;
			case 2:
			punchanim(princess);
			break;
			case 3:
			punchanim(baby);
			break;
			case 4:
			punchanim(playmore);
			break;
			}
		// Reschedules itself after 1 s, so one icon is punched each second. Invoke counts scaled
		// time, so the loop stalls while timeScale is 0.
		Invoke("animateButtons", 1);
		}
}
