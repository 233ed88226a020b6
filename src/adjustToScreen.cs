/*
 * At Start, moves the object's X through UIResolutionSet.newPosX and can also rescale it:
 * ShouldScale adjusts only X scale, otherwise scalexy adjusts X and Y.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour {

    public bool ShouldScale = false;
    public bool scalexy =false;

	void Awake () {
	}
	
	void Start () {
	//-- Screen Position set
	transform.position = new Vector3( UIResolutionSet.newPosX(transform.position.x), transform.position.y, transform.position.z);
	
	//-- Scale set only x
	
	if(ShouldScale) {
		Vector3 ScaleXOnly = new Vector3 (UIResolutionSet.newScaleValue(transform.localScale.x),
		                               transform.localScale.y,
		                               transform.localScale.z);

		transform.localScale = ScaleXOnly;
	
	//-- Scale set only both
	} else {
	
	// scalexy is checked only when ShouldScale is false, so setting both scales X alone.
	if(scalexy) {
		Vector3 ScaleBoth = new Vector3 (UIResolutionSet.newScaleValue(transform.localScale.x), 
		                                 UIResolutionSet.newScaleValue(transform.localScale.y), 
		                                 transform.localScale.z);
		transform.localScale =  ScaleBoth;
	}
	
	}
	}
	
	void Update () {
	}

}
