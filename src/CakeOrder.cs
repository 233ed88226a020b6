/// <summary>
/// One customer's order. Every part is zero-based: cup 0 to 4, cream, flower and cover 0 to 3.
/// </summary>
[System.Serializable]
public class CakeOrder {
	public int cup;
	public int cream;
	public int flower;
	public int cover;

	public CakeOrder(int cup, int cream, int flower, int cover)
	{
		this.cup = cup;
		this.cream = cream;
		this.flower = flower;
		this.cover = cover;
	}
}
