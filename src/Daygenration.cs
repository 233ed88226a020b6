using UnityEngine;

/// <summary>
/// The day's figures, and the customers, who come one at a time and take the orders in turn.
/// </summary>
public class Daygenration : MonoBehaviour {

	public static int _CURRENTDAY;
	public static int _DAYCUSTOMERS;
	public static int _TARGETCASH;
	public static int _CASHGAINED;
	public static int _TOTALSCORE;
	public static int targetSerial;
	public static int CustmerNum;

	public static CustomerControls[] CustomerArr;

	public static Daygenration Instance;

	void Awake () {
		Instance = this;
	}

	void Start () {
		CustomerArr = new CustomerControls[] {
			MainGame.mee.Char_1.GetComponent<CustomerControls>(),
			MainGame.mee.Char_2.GetComponent<CustomerControls>(),
			MainGame.mee.Char_3.GetComponent<CustomerControls>(),
			MainGame.mee.Char_4.GetComponent<CustomerControls>()
		};
	}

	public void DAYGENERATION()
	{
		NextCustomer();
	}

	/// <summary>
	/// Customer n comes as Char_((n - 1) mod 4 + 1) with the order at targetSerial.
	/// </summary>
	public void NextCustomer()
	{
		CustmerNum++;
		CustomerControls customer = CustomerArr[(CustmerNum - 1) % CustomerArr.Length];
		customer.custno = CustmerNum;
		customer.cc = DayController.obj.orders[targetSerial];
		targetSerial++;
		customer.Arrive();
	}
}
