using UnityEngine;

/// <summary>
/// A customer: it shows its order in its bubble, waits for it, and leaves happy or sad.
/// </summary>
public class CustomerControls : MonoBehaviour {

	public static CustomerControls mee;

	public CakeOrder cc;
	public int custno;
	public GameObject MyTargeObject;

	public Sprite normalLook;
	public Sprite happyLook;
	public Sprite sadLook;

	public float patience = 30f;
	float waited;
	bool waiting;

	void Start () {
		gameObject.SetActive(false);
	}

	public void Arrive()
	{
		gameObject.SetActive(true);
		GetComponent<SpriteRenderer>().sprite = normalLook;
		MyTargeObject.GetComponent<TargetPastry>().CreateMyTarget(cc.cup, cc.cream, cc.flower, cc.cover);
		waited = 0;
		waiting = true;
	}

	public void StopTimer()
	{
		waiting = false;
	}

	public void HappyChar()
	{
		StopTimer();
		GetComponent<SpriteRenderer>().sprite = happyLook;
		Invoke("Leave", 1f);
	}

	public void SadChar()
	{
		StopTimer();
		GetComponent<SpriteRenderer>().sprite = sadLook;
		Invoke("Leave", 1f);
	}

	void Leave()
	{
		gameObject.SetActive(false);
		if(Daygenration.CustmerNum < Daygenration._DAYCUSTOMERS)
		{
			Daygenration.Instance.NextCustomer();
		}
	}

	void Update () {
		if(!waiting)
		{
			return;
		}
		waited += Time.deltaTime;
		if(waited >= patience)
		{
			SadChar();
			if(custno == Daygenration._DAYCUSTOMERS)
			{
				DayController.obj.SaveDay();
			}
		}
	}
}
