/*
 * Bobs this object between y = 2.6 and y = 2.3 without end, starting 2.5 seconds after Start, each
 * leg a two-second linear move.
 */
using UnityEngine;

public class TitleAnimation : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
	    Invoke("titleAnim", 2.5f);
	}
	
	 
	  private void titleAnim() {
	    iTween.MoveTo(gameObject, iTween.Hash("y", 2.6f, "time", 2f, "easetype", "linear"));
	    Invoke("titleAnimBack", 1.8f);
    }
    
     private void titleAnimBack() {
	    iTween.MoveTo(gameObject, iTween.Hash("y", 2.3f, "time", 2f, "easetype", "linear"));
	    Invoke("titleAnim", 1.8f);
    }

}
