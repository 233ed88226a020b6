/*
 * Keeps the pastry-building stages as groups of child objects that start hidden and are revealed
 * one child at a time. Start publishes the component as mee and deactivates every child of each
 * group except PackPaper. The Show methods then activate a chosen child by 1-based number. The
 * main stages also set MainGame.step, recording the stage that was reached. ShowCup also spawns a
 * copy of MainGame.mee.effect1 attached to the revealed cup.
 */
using UnityEngine;

public class PastryController : MonoBehaviour {
	
	public int pastrybox_no;
	public int pastrycream_no;
	public int pastryflower_no;
	
	public Transform cups;
	public Transform creams;
	public Transform flowers;
	public Transform TargetPastrys;
	public Transform TargetCreams;
	public Transform TargetCovers;
	public Transform PackPaper;
	
	public Transform cream0;
	public Transform cream1;
	public Transform cream2;
	public Transform cream3;
	
	public Transform Flower1;
	public Transform  FlowerCream1;

	/// <summary>
	/// Assigned in Start rather than Awake, so a caller using it from its own Awake, or from a
	/// Start that runs earlier, may find it null.
	/// </summary>
	public static PastryController mee;
	
	
	void Start () {
		mee=this;
		HideCups();
		HideCreams();
		HideFlowers();
		
		HideTargetPastrys();
		HideTargetCream();
		
		HideCreams1();
		HideCreams2();
		HideCreams3();
		HideCreams4();
		
		HideFlower1();
		HideCreamF1();
		
		HideTargetCovers();
		
	}
	
	
	/// <summary>
	/// Each Hide method deactivates direct children only. Grandchildren keep their own active flag
	/// but are hidden along with their parent.
	/// </summary>
	public void HideCups () {
		for(int i=0;i<cups.childCount;i++){
			cups.GetChild(i).gameObject.SetActive(false);
			}
		}
	
	public void HideCreams () {
		for(int i=0;i<creams.childCount;i++){
			
			creams.GetChild(i).gameObject.SetActive(false);
			}
		}
	public void HideFlowers () {
		for(int i=0;i<flowers.childCount;i++){
			flowers.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		public void HideTargetPastrys () {
		for(int i=0;i<TargetPastrys.childCount;i++){
			TargetPastrys.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		public void HideTargetCream () {
		for(int i=0;i<TargetCreams.childCount;i++){
			TargetCreams.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		public void HideTargetCovers () {
		for(int i=0;i<TargetCovers.childCount;i++){
			TargetCovers.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		/// <summary>
		/// HideCreams1 to HideCreams4 clear cream0 to cream3 in that order. ShowCream1 to
		/// ShowCream4 follow the same pairing.
		/// </summary>
		public void HideCreams1() {
		for(int i=0;i<cream0.childCount;i++){
			
			cream0.GetChild(i).gameObject.SetActive(false);
			}
		}
		public void HideCreams2() {
		for(int i=0;i<cream1.childCount;i++){
			
			cream1.GetChild(i).gameObject.SetActive(false);
			}
		}
		public void HideCreams3() {
		for(int i=0;i<cream2.childCount;i++){
			
			cream2.GetChild(i).gameObject.SetActive(false);
			}
		}
		public void HideCreams4() {
		for(int i=0;i<cream3.childCount;i++){
			
			cream3.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		
		public void HideFlower1 () {
		for(int i=0;i<Flower1.childCount;i++){
			Flower1.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		public void HideCreamF1() {
		for(int i=0;i<FlowerCream1.childCount;i++){
			FlowerCream1.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		void cupeffect () {
			
		}
		void createeffect () {
			
		}
		
		/// <summary>
		/// no is 1-based: ShowCup(3) activates child 2. A no of 0, or one above the child count,
		/// fails in GetChild after step has already been set to 2.
		/// </summary>
		public void ShowCup(int no)
		{
			MainGame.step=2;
			cups.GetChild(no-1).gameObject.SetActive(true);
			GameObject cupeff=(GameObject) Instantiate(MainGame.mee.effect1);
			cupeff.SetActive(true);
			// The effect copy is parented to the revealed cup and centred on it with a zero local
			// position.
			cupeff.transform.parent=cups.GetChild(no-1).gameObject.transform;
			cupeff.transform.localPosition=Vector3.zero;
			
		}
		public void ShowCream(int no)
		{
			MainGame.step=3;
			creams.GetChild(no-1).gameObject.SetActive(true);
		}
		public void ShowFlower(int no)
		{
			// Moves the whole flowers group to world x = 5.5, keeping its y and z, before
			// revealing the child.
			flowers.transform.position=new Vector3(5.5f,flowers.transform.position.y,flowers.transform.position.z);
			MainGame.step=4;
			flowers.GetChild(no-1).gameObject.SetActive(true);
		}
		
		/// <summary>
		/// PackPaper is not hidden in Start, so its children keep whatever active state the scene
		/// gave them.
		/// </summary>
		public void ShowPackPaper(int no)
		{
			MainGame.step=6;
			PackPaper.GetChild(no-1).gameObject.SetActive(true);
		}
		
		public void ShowCream1(int no)
		{
			cream0.GetChild(no-1).gameObject.SetActive(true);
		}
		public void ShowCream2(int no)
		{
			cream1.GetChild(no-1).gameObject.SetActive(true);
		}
		public void ShowCream3(int no)
		{
			cream2.GetChild(no-1).gameObject.SetActive(true);
		}
		public void ShowCream4(int no)
		{
			cream3.GetChild(no-1).gameObject.SetActive(true);
		}
		
		public void ShowFlower1(int no)
		{
			Flower1.GetChild(no-1).gameObject.SetActive(true);
		}
		public void ShowCreamF1(int no)
		{
			FlowerCream1.GetChild(no-1).gameObject.SetActive(true);
		}
		
		/// <summary>
		/// All three target reveals set step 5, so any one of them marks that stage.
		/// </summary>
		public void ShowTargetPastrys(int no)
		{
			MainGame.step=5;
			TargetPastrys.GetChild(no-1).gameObject.SetActive(true);
		}
		public void ShowTargetCreams(int no)
		{
			MainGame.step=5;
			TargetCreams.GetChild(no-1).gameObject.SetActive(true);
		}
		
		public void ShowTargetCovers(int no)
		{
			MainGame.step=5;
			TargetCovers.GetChild(no-1).gameObject.SetActive(true);
		}
}
