using UnityEngine;

/// <summary>
/// Store popup. Nothing is sold: it opens from the menu and a press on CloseBtn closes it.
/// </summary>
public class Storepage : MonoBehaviour {

	public AudioSource _Btn_Sound;

	public static Storepage instance;

	void Awake () {
		instance = this;
	}

	void Start () {
		HidePage();
	}

	public void ShowPage(){
		gameObject.SetActive(true);
	}

	public void HidePage(){
		gameObject.SetActive(false);
	}

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(myRay, out hit, 10000.0f) && hit.collider.name == "CloseBtn")
			{
				_Btn_Sound.Play();
				HidePage();
			}
		}
	}
}
