using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sets up a day's orders and target, and ends the day.
/// </summary>
public class DayController : MonoBehaviour {

	public static DayController obj;

	public List<CakeOrder> orders = new List<CakeOrder>();

	void Awake () {
		obj = this;
	}

	/// <summary>
	/// The day that LevelComplete and LevelsResetPage save; 1 before anything is saved.
	/// </summary>
	public int GetSavedDay()
	{
		if(PlayerPrefs.HasKey("DeliciousCakeCup_dayno"))
		{
			return PlayerPrefs.GetInt("DeliciousCakeCup_dayno");
		}
		return 1;
	}

	/// <summary>
	/// Given orders are used as they are. With none, count random orders are made; a count of -1
	/// means the day's own number of customers.
	/// </summary>
	public void CreateDay(int day, List<CakeOrder> dayOrders, int count)
	{
		if(dayOrders != null)
		{
			orders = dayOrders;
			return;
		}
		if(count < 0)
		{
			count = DayCustomers(day);
		}
		orders = new List<CakeOrder>();
		for(int i = 0; i < count; i++)
		{
			orders.Add(new CakeOrder(Random.Range(0, 5), Random.Range(0, 4), Random.Range(0, 4), Random.Range(0, 4)));
		}
	}

	public int TotalCreatedCustomers()
	{
		return orders.Count;
	}

	/// <summary>
	/// 95 for each customer but one, so the day is won when all orders but one are served right.
	/// </summary>
	public int GetTargetCash(int day)
	{
		return 95 * (DayCustomers(day) - 1);
	}

	/// <summary>
	/// Two more customers than the day's number, eight at most.
	/// </summary>
	int DayCustomers(int day)
	{
		return day < 6 ? 2 + day : 8;
	}

	public void SaveDay()
	{
		if(Daygenration._CASHGAINED >= Daygenration._TARGETCASH)
		{
			LevelComplete.mee.ShowPage();
		}
		else
		{
			LevelFail.mee.ShowPage();
		}
	}
}
