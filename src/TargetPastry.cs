/*
 * Builds a target pastry from cup, cream, flower and cover sprites taken from children of
 * PastryController.mee containers, chosen by child index. CreateMyTarget copies the sprites, keeps
 * the cover sprite in a field, and turns both markers off. ShowCover later reveals the stored
 * cover, and ShowWrongCover or ShowRightCover switches on one marker.
 */
using UnityEngine;

public class TargetPastry : MonoBehaviour {
	
	public GameObject _Cup;
	public GameObject _Cream;
	public GameObject _flower;
	public GameObject _cover;


	private Sprite tempcover;
	public GameObject tempcoverWrong;
	public GameObject tempcoverRight;


	
	public void CreateMyTarget(int cup, int cream, int flower, int cover){
		
		_Cup.GetComponent<SpriteRenderer> ().sprite = PastryController.mee.TargetPastrys.GetChild (cup).gameObject.GetComponent<SpriteRenderer> ().sprite;
		_Cream.GetComponent<SpriteRenderer> ().sprite = PastryController.mee.TargetCreams.GetChild (cream).gameObject.GetComponent<SpriteRenderer> ().sprite;
		_flower.GetComponent<SpriteRenderer> ().sprite = PastryController.mee.flowers.GetChild (flower).gameObject.GetComponent<SpriteRenderer> ().sprite;
		// The cover is stored, not shown; _cover stays empty until ShowCover runs.
		tempcover = PastryController.mee.TargetCovers.GetChild (cover).gameObject.GetComponent<SpriteRenderer> ().sprite;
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
