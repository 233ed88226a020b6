using UnityEngine;

/// <summary>
/// The tutorial hints, one hand and one text a build step, that MainGame switches on and off.
/// </summary>
public class HelpAnim : MonoBehaviour {

	public GameObject hand_1;
	public GameObject hand_2;
	public GameObject hand_3;
	public GameObject hand_4;
	public GameObject hand_5;

	public GameObject help_txt_1;
	public GameObject help_txt_2;
	public GameObject help_txt_3;
	public GameObject help_txt_4;
	public GameObject help_txt_5;

	public static HelpAnim mee;

	void Awake () {
		mee = this;
	}
}
