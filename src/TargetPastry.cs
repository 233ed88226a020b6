using UnityEngine;

public class TargetPastry : MonoBehaviour {
	
	public GameObject _Cup;
	public GameObject _Cream;
	public GameObject _flower;
	public GameObject _cover;


	private Sprite tempcover;
	public GameObject tempcoverWrong;
	public GameObject tempcoverRight;


	
	/// <summary>
	/// Each index picks a child of the matching PastryController.mee container and must be within
	/// its child count.
	/// </summary>
	public void CreateMyTarget(int vl1, int vl2, int vl3, int vl4){
		
		_Cup.GetComponent<SpriteRenderer> ().sprite = PastryController.mee.TargetPastrys.GetChild (vl1).gameObject.GetComponent<SpriteRenderer> ().sprite;
		_Cream.GetComponent<SpriteRenderer> ().sprite = PastryController.mee.TargetCreams.GetChild (vl2).gameObject.GetComponent<SpriteRenderer> ().sprite;
		_flower.GetComponent<SpriteRenderer> ().sprite = PastryController.mee.flowers.GetChild (vl3).gameObject.GetComponent<SpriteRenderer> ().sprite;
		// The cover sprite is kept but not shown until ShowCover runs.
		tempcover = PastryController.mee.TargetCovers.GetChild (vl4).gameObject.GetComponent<SpriteRenderer> ().sprite;
		_cover.GetComponent<SpriteRenderer> ().sprite = null;
		
		tempcoverWrong.SetActive (false);
		tempcoverRight.SetActive (false);
	}
	public void ShowWrongCover() {
		tempcoverWrong.SetActive (true);
	}
	public void ShowRightCover() {
		tempcoverRight.SetActive (true);
	}
	public void ShowCover() {
		_cover.GetComponent<SpriteRenderer> ().sprite = tempcover;
	}
	
}
