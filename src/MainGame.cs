/*
 * Drives one round of a pastry-assembly game. A mouse click is raycast into the scene, and the hit
 * collider's name, gated by the shared step value and the static _isselected flags, picks a cake,
 * then a cream, then a flower, then a customer's target box and finally a cover. Each choice
 * stores its 1-based number on the PastryController, plays sounds and moves the cup, cream and
 * flower groups with iTween. The next stage is scheduled through Invoke by method name, so
 * DelayCup, Delaycreamanim and CustomerOrder (reached through DelayFlower) set the flag that
 * allows the next click only after their delay. A match against the customer's 0-based order leads
 * to step 6 and the cover choice, which adds cash and resets the board through RestartGame. Update
 * runs the cream machine's sprite timer and forwards each left click, and CakeActions lets callers
 * pass a collider name directly for the cake and flower choices.
 */
using UnityEngine;
public class MainGame : MonoBehaviour {
	
	/// <summary>
	/// Frames counted by Update since the last pour started; resetMachine sets it to 0, and Update
	/// sets it back to 0 once it passes 200.
	/// </summary>
	int count;
	/// <summary>
	/// True while a machine shows its pouring sprites; resetMachine sets it and Update clears it.
	/// </summary>
	bool machineAnim; 
	/// <summary>
	/// Machine number, 1 to 4, that MachineAnimation records and Update reads when the timer runs
	/// out.
	/// </summary>
	int machineNumber;
	
	/// <summary>
	/// Up/down sprite pairs, one per machine: machine 1 uses red, 2 green, 3 yellow and 4 pink.
	/// Down is shown while pouring and UP when idle.
	/// </summary>
	public Sprite machineCreamUP_red;
	public Sprite machineCreamDown_red;
	
	public Sprite machineCreamUP_green;
	public Sprite machineCreamDown_green;
	
	public Sprite machineCreamUP_yellow;
	public Sprite machineCreamDown_yellow;
	
	public Sprite machineCreamUP_pink;
	public Sprite machineCreamDown_pink;
	
	/// <summary>
	/// Handle and light sprites are shared by all four machines: On while pouring, Off once
	/// Update's timer runs out.
	/// </summary>
	public Sprite machineOnHandle;
	public Sprite machineOffHandle;
	
	public Sprite machineOnLight;
	public Sprite machineoffLight;
	
	public SpriteRenderer machineLight_1;
	public SpriteRenderer machineLight_2;
	public SpriteRenderer machineLight_3;
	public SpriteRenderer machineLight_4;
	
	public SpriteRenderer machine1;
	public SpriteRenderer machine2;
	public SpriteRenderer machine3;
	public SpriteRenderer machine4;
	
	public SpriteRenderer machineHandle1;
	public SpriteRenderer machineHandle2;
	public SpriteRenderer machineHandle3;
	public SpriteRenderer machineHandle4;
	
	/// <summary>
	/// Static progress flags that any script can read. Cream clicks need _isselectedCake, flower
	/// clicks need _isselectedCream, and target clicks need _isselectedTarget; ResetAllPositions
	/// clears all four.
	/// </summary>
	public static bool _isselectedCake;
	public static bool _isselectedCream;
	public static bool _isselectedFlower;
	public static bool _isselectedTarget;
	
	/// <summary>
	/// Image whose fillAmount maskit drives from 1 to 0 when the play button is hit.
	/// </summary>
	public UnityEngine.UI.Image maskimg;
	public GameObject canvasObj;
	public GameObject CharactorAnim;

	public GameObject effect1;

	/// <summary>
	/// Template cloned on every cover click, right or wrong; the newest clone is kept in
	/// _coinEffect.
	/// </summary>
	public GameObject _MoneyEffect;
	public GameObject other_game_icons;
	
	public PastryController pastry;
	public TextMesh inGameScore_txt;
	
	public CharAnimator creamAnim_1;
	public CharAnimator creamAnim_2;
	public CharAnimator creamAnim_3;
	public CharAnimator creamAnim_4;
	
	/// <summary>
	/// Set in Start, not Awake, so it stays null until this component's Start has run.
	/// </summary>
	public static MainGame mee;
	
	public GameObject Char_1;
	public GameObject Char_2;
	public GameObject Char_3;
	public GameObject Char_4;
	
	public GameObject AllCharactores;
	/// <summary>
	/// Filled in Start by FindObjectsOfType, which replaces any list set in the Inspector.
	/// </summary>
	public AudioSource[] Allaudio;
	public AudioSource _playArea_Sound;
	public AudioSource _Btn_Sound;
	public AudioSource _CakeMove_Sound;
	public AudioSource _Cream_Sound;
	public AudioSource _DustPic_Sound;
	public AudioSource _Packing_Sound;
	public AudioSource _Flower_Sound;
	/// <summary>
	/// Stage gate for MouseControlsClick and CakeActions: the block for stage n runs when step
	/// &gt;= n. Within this class, step is only assigned 1 (in Start and ResetAllPositions) and 6
	/// (in OrderMoveToCustomer).
	/// </summary>
	public static int step=1;
	GameObject _coinEffect;
	
	/// <summary>
	/// Customer whose target box was clicked last; the cover block reads it to update that
	/// customer's pastry and mood.
	/// </summary>
	public static CustomerControls cst;
	
	public static int unlock_itemNUM;
	// Use this for initialization
	
	void Awake()
	{
		// Runs before Start. It hides the parts and resets positions and flags, then shows the
		// cash values Daygenration holds at that moment; Start sets cash to 0 and writes the text
		// again.
		RestartGame();
		inGameScore_txt.text = Daygenration._CASHGAINED.ToString()+"/" +Daygenration._TARGETCASH.ToString();
		
	}
	void Start () {
		// Ads are requested only when a GirlGameConfigs instance exists.
		if (GirlGameConfigs.mee) {
			GirlGameConfigs.mee.showRotationAds(Daygenration._CURRENTDAY, AdsPageType.ingame, false);
		}
	mee = this;
		step = 1;
	// The day counters are zeroed before RestartGame and the score text, so the text reads
	// 0/target.
	Daygenration.targetSerial = 0;
		Daygenration._CASHGAINED = 0;
		Daygenration.CustmerNum = 0;
		// Only the AudioSources active at Start are found.
		Allaudio = GameObject.FindObjectsOfType<AudioSource>();
		_playArea_Sound.Play();

		RestartGame();
		// The canvas stays hidden until the TargetPlayBtn click turns it on.
		canvasObj.SetActive(false);
		inGameScore_txt.text = Daygenration._CASHGAINED.ToString()+"/" +Daygenration._TARGETCASH.ToString();
	}
	
	/// <summary>
	/// Called by name as iTween's onupdate from the play-button tween, with values easing from 1 to
	/// 0 over 1.5 seconds.
	/// </summary>
	void maskit(float val)
	{
		maskimg.fillAmount = val;
	}
	
	void Update () {
		
		// Each pour sets machineAnim and zeroes the counter; the last machine's sprites go back to
		// idle once the counter has run, and machineAnim is cleared.
		if(machineAnim)
		{
			// Worked count: resetMachine sets count to 0, each later frame adds 1, and the frame
			// that finds 201 restores the sprites. The pouring look therefore lasts about 200
			// frames, so its length in seconds depends on frame rate.
			if(count>200)
			{
				count = 0;
				machineAnim = false;
				if(machineNumber == 1)
				{
					machine1.sprite = machineCreamUP_red;
					machineHandle1.sprite = machineOffHandle;
					machineLight_1.sprite = machineoffLight;
				}
				else if(machineNumber == 2)
				{
					machine2.sprite = machineCreamUP_green;
					machineHandle2.sprite = machineOffHandle;
					machineLight_2.sprite = machineoffLight;
				}
				else if(machineNumber == 3)
				{
					machine3.sprite = machineCreamUP_yellow;
					machineHandle3.sprite = machineOffHandle;
					machineLight_3.sprite = machineoffLight;
				}
				else if(machineNumber == 4)
				{
					machine4.sprite = machineCreamUP_pink;
					machineHandle4.sprite = machineOffHandle;
					machineLight_4.sprite = machineoffLight;
				}
			}
			else
			{
				count ++;
			}
		}
		
		// Only left-button presses are handled, and only once per press.
		if(Input.GetMouseButtonDown(0))
		{
			MouseControlsClick();
		}
	}
	
	/// <summary>
	/// Invoked 0.5 s after a cake click. _isselectedCake is set here rather than at the click, so
	/// cream clicks stay blocked until the cup starts sliding to x 0.1.
	/// </summary>
	void DelayCup()
	{
		_isselectedCake = true;
		_CakeMove_Sound.Play();
		iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",.1f,"time",1,"delay",.1f));
		
	}
	
	/// <summary>
	/// Invoked 1 s after a cream click, while the cup moves under the machine. It shows the chosen
	/// cream and plays its animation; _isselectedCream is set even when pastrycream_no is outside 1
	/// to 4.
	/// </summary>
	void Delaycreamanim()
	{
		_Cream_Sound.Play();
		if(pastry.pastrycream_no == 1)
		{
			pastry.ShowCream(1);
			creamAnim_1.PlayAnim(false,0.1f);
		}
		if(pastry.pastrycream_no == 2)
		{
			pastry.ShowCream(2);
			creamAnim_2.PlayAnim(false,0.1f);
		}
		if(pastry.pastrycream_no == 3)
		{
			pastry.ShowCream(3);
			creamAnim_3.PlayAnim(false,0.1f);
		}
		if(pastry.pastrycream_no == 4)
		{
			pastry.ShowCream(4);
			creamAnim_4.PlayAnim(false,0.1f);
		}
		
		_isselectedCream = true;
	}
	
	/// <summary>
	/// Switches machine machineNo to its pouring sprites and starts the Update timer. A number
	/// outside 1 to 4 changes nothing and starts no timer.
	/// </summary>
	void MachineAnimation(int machineNo)
	{
		if(machineNo == 1)
		{
			machine1.sprite = machineCreamDown_red;
			machineHandle1.sprite = machineOnHandle;
			machineLight_1.sprite = machineOnLight;
			
			machineNumber = machineNo;
			resetMachine(1);
		}
		else if(machineNo == 2)
		{
			machine2.sprite = machineCreamDown_green;
			machineHandle2.sprite = machineOnHandle;
			machineLight_2.sprite = machineOnLight;
			
			machineNumber = machineNo;
			resetMachine(2);
		}
		else if(machineNo == 3)
		{
			machine3.sprite = machineCreamDown_yellow;
			machineHandle3.sprite = machineOnHandle;
			machineLight_3.sprite = machineOnLight;
			
			machineNumber = machineNo;
			resetMachine(3);
		}
		else if(machineNo == 4)
		{
			machine4.sprite = machineCreamDown_pink;
			machineHandle4.sprite = machineOnHandle;
			machineLight_4.sprite = machineOnLight;
			
			machineNumber = machineNo;
			resetMachine(4);
		}
		
	}
	
	/// <summary>
	/// Restarts the one shared timer; when it runs out, Update restores the machine recorded in
	/// machineNumber.
	/// </summary>
	void resetMachine(int macNo)
	{
		count = 0;
		machineAnim = true;
	}
	
	/// <summary>
	/// Invoked 1 s after a flower click. It shows the chosen flower, then 0.2 s later CustomerOrder
	/// moves the finished pastry to the centre and allows target clicks.
	/// </summary>
	void DelayFlower()
	{
		_Flower_Sound.Play();
		if(pastry.pastryflower_no == 1)
		{
			pastry.ShowFlower(1);
		}
		if(pastry.pastryflower_no == 2)
		{
			pastry.ShowFlower(2);
		}
		if(pastry.pastryflower_no == 3)
		{
			pastry.ShowFlower(3);
		}
		if(pastry.pastryflower_no == 4)
		{
			pastry.ShowFlower(4);
		}
		//bring customer
		Invoke("CustomerOrder",0.2f);
	}
	
	/// <summary>
	/// Sends cups, creams and flowers back to fixed home positions over 0.1 s, after a 0.1 s delay.
	/// It then clears the chosen numbers to 0 and every flag, and sets step back to 1, so the next
	/// click starts again at the cake stage.
	/// </summary>
	public void ResetAllPositions()
	{
		iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",-6.4f,"y",-2.2,"z",6.5f,"time",.1f,"delay",.1f));
		iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-1.78f,"y",0.95f,"z",5f,"time",.1f,"delay",.1f));
		iTween.MoveTo(pastry.flowers.gameObject,iTween.Hash("x",6.523f,"y",-1.3f,"z",4f,"time",.1f,"delay",.1f));
		
		pastry.pastrybox_no = 0;
		pastry.pastrycream_no = 0;
		pastry.pastryflower_no = 0;
		
		_isselectedCake = false;
		_isselectedCream = false;
		_isselectedFlower = false;
		_isselectedTarget = false;
		
		step = 1;
	}
	
	/// <summary>
	/// Hides every cup, cream and flower, then resets positions, numbers and flags. It is called
	/// from Awake, from Start, 1.1 s after a DustPin click, and after a right cover.
	/// </summary>
	void RestartGame()
	{
		pastry.HideCups();
		pastry.HideCreams();
		pastry.HideFlowers();
		
		ResetAllPositions();
		
	}
	
	/// <summary>
	/// Reads PlayerPrefs on each call; any character other than '0' returns false.
	/// </summary>
	bool checkLock(int _num)
	{
		string locks = PlayerPrefs.GetString("DCC_locks");
		// The locks string is indexed by _num - 1, so _num starts at 1. A character '0', as
		// unlockAll writes, means unlocked; an empty or too short string throws IndexOutOfRange.
		string _lock = locks[(_num - 1)].ToString();
		
		if(_lock == "0")
		{
			return true;
		}
		else
			return false;
	}
	
	/// <summary>
	/// Moves the cup and the cream group right together before the flower step. Each cream's x
	/// keeps the group at a fixed gap from the cup across the stages. For cream 2, the cup stops at
	/// -3.37 under the machine with the group at its home -1.78 (gap 1.59), here at 5.5 and 7.1
	/// (gap 1.6), and in CustomerOrder at 0.1 and 1.7 (gap 1.6).
	/// </summary>
	void CreamMoveing()
	{
		
		iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",5.5f,"time",1,"delay",.1f));
		
		if(pastry.pastrycream_no == 1)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",8.25f,"time",1,"delay",.1f));
		}
		
		if(pastry.pastrycream_no == 2)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",7.1f,"time",1,"delay",.1f));
		}
		
		if(pastry.pastrycream_no == 3)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",0.3f,"time",1,"delay",.1f));
		}
		
		if(pastry.pastrycream_no == 4)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-0.8f,"time",1,"delay",.1f));
		}
		
	}
	
	/// <summary>
	/// Moves cup and flower to x 0.1 and the cream group to the matching offset used in
	/// CreamMoveing. It then sets _isselectedTarget so that one TargetBox1 click is accepted.
	/// </summary>
	void CustomerOrder()
	{
		iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",0.1f,"time",1,"delay",.1f));
		iTween.MoveTo(pastry.flowers.gameObject,iTween.Hash("x",0.1f,"time",1,"delay",.1f));
		
		if(pastry.pastrycream_no == 1)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",2.8f,"time",1,"delay",.1f));
		}
		
		if(pastry.pastrycream_no == 2)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",1.7f,"time",1,"delay",.1f));
		}
		
		if(pastry.pastrycream_no == 3)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-5.1f,"time",1,"delay",.1f));
		}
		
		if(pastry.pastrycream_no == 4)
		{
			iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-6.3f,"time",1,"delay",.1f));
		}
		 
		
		_isselectedTarget = true;
		
	}
	
	/// <summary>
	/// Invoked 0.1 s after a correct order; step 6 passes every step check, which opens the cover
	/// block.
	/// </summary>
	void OrderMoveToCustomer()
	{
		step = 6;
	}
	
	void MouseControlsClick()
	{
		// Uses Camera.main and a 3D raycast up to 10000 units, so only 3D colliders in front of
		// the main camera are hit; a click on nothing does nothing.
		Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit _rayHit;
		
		if(Physics.Raycast(_ray,out _rayHit,10000f))
		{
			// Starts the day: shows the canvas, fades the mask out through maskit, and asks
			// Daygenration for a new day before hiding the target page.
			if(_rayHit.collider.name == "TargetPlayBtn")
			{
				canvasObj.SetActive(true);
				iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",1.5f,"onupdate","maskit","easetype",iTween.EaseType.easeInOutQuad));
				_Btn_Sound.Play();
				Daygenration.Instance.DAYGENERATION();
				TargetsLevel.Instnce.HidePage();
				
				
			}
			
			
			
			if(_rayHit.collider.name == "PauseBtn")
			{
				_Btn_Sound.Play();
				
				Pause.Instnce.ShowPage();
				
			}
			
			// Discards the current pastry. z is set to 5 first, then each part tweens left, shakes
			// and drops. RestartGame runs at 1.1 s, just after the 1 s moves, hiding the parts and
			// snapping them home. The click then falls through to the step checks below like any
			// other.
			if(_rayHit.collider.name == "DustPin")
			{
				
				pastry.cups.gameObject.transform.position = new Vector3(pastry.cups.gameObject.transform.position.x,pastry.cups.gameObject.transform.position.y,5f); 
				
				iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",-6,"y",-2.5f,"z",5,"time",1,"delay",0.1f));
				iTween.PunchRotation(pastry.cups.gameObject,iTween.Hash("y",-2.7f,"time",.6,"delay",0.5f));
				iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("y",-2.8f,"time",.5,"delay",1f));
				
				iTween.MoveTo(pastry.flowers.gameObject,iTween.Hash("x",-6,"y",-1.7f,"z",4,"time",1,"delay",0.1f));
				iTween.PunchRotation(pastry.flowers.gameObject,iTween.Hash("y",-2.8f,"time",.6,"delay",0.5f));
				iTween.MoveTo(pastry.flowers.gameObject,iTween.Hash("y",-2.9f,"time",.5,"delay",1f));

				if(pastry.pastrycream_no == 1)
				{
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-3.28,"y",0.6f,"z",4.50f,"time",1,"delay",0.1f));
					iTween.PunchRotation(pastry.creams.gameObject,iTween.Hash("y",.8f,"time",.6,"delay",0.5f));
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("y",.9f,"time",.5,"delay",1f));
				}
				
				if(pastry.pastrycream_no == 2)
				{
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-4.40,"y",0.6f,"z",4.50f,"time",1,"delay",0.1f));
					iTween.PunchRotation(pastry.creams.gameObject,iTween.Hash("y",.8f,"time",.6,"delay",0.5f));
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("y",.9f,"time",.5,"delay",1f));
				}
				
				if(pastry.pastrycream_no == 3)
				{
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-11.2f,"y",0.6f,"z",4.50f,"time",1,"delay",0.1f));
					iTween.PunchRotation(pastry.creams.gameObject,iTween.Hash("y",.8f,"time",.6,"delay",0.5f));
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("y",.9f,"time",.5,"delay",1f));
				}
				
				if(pastry.pastrycream_no == 4)
				{
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("x",-12.35f,"y",0.6f,"z",4.50f,"time",1,"delay",0.1f));
					iTween.PunchRotation(pastry.creams.gameObject,iTween.Hash("y",.8f,"time",.6,"delay",0.5f));
					iTween.MoveTo(pastry.creams.gameObject,iTween.Hash("y",.9f,"time",.5,"delay",1f));
				}
				
				
				_DustPic_Sound.Play();
				_CakeMove_Sound.Play();
				
				Invoke("RestartGame",1.1f);
			}
			
			
			// Every hit collider gets a bounce when step >= 1. In these blocks, each unmatched
			// test's else replays _Btn_Sound, so one click calls Play several times;
			// AudioSource.Play restarts the clip, so a single click sound is heard.
			if(step >=1)
			{
				iTween.PunchScale(_rayHit.collider.gameObject, iTween.Hash("x", -0.2, "y",  -0.2, "time", 0.3, "islocal", true, "easetype", iTween.EaseType.easeInBounce));

				// A cake click needs no earlier choice. It stores the 1-based cake number, swaps
				// the help hint from stage 1 to stage 2, and schedules DelayCup. The other cake
				// branches differ only in the number.
				if(_rayHit.collider.name == "Pastry_Cake1" && !_isselectedCake)
				{
					
					if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
					{
						HelpAnim.mee.hand_1.SetActive(false);
						HelpAnim.mee.help_txt_1.SetActive(false);
					}
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(true);
						HelpAnim.mee.help_txt_2.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastrybox_no = 1;
					pastry.ShowCup(1);
					Invoke("DelayCup",.5f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				
				if(_rayHit.collider.name == "Pastry_Cake2" && !_isselectedCake)
				{
					if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
					{
						HelpAnim.mee.hand_1.SetActive(false);
						HelpAnim.mee.help_txt_1.SetActive(false);
					}
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(true);
						HelpAnim.mee.help_txt_2.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastrybox_no = 2;
					pastry.ShowCup(2);
					Invoke("DelayCup",.5f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "Pastry_Cake3" && !_isselectedCake)
				{
					if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
					{
						HelpAnim.mee.hand_1.SetActive(false);
						HelpAnim.mee.help_txt_1.SetActive(false);
					}
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(true);
						HelpAnim.mee.help_txt_2.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastrybox_no = 3;
					pastry.ShowCup(3);
					
					Invoke("DelayCup",.5f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "Pastry_Cake4" && !_isselectedCake)
				{
					
					if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
					{
						HelpAnim.mee.hand_1.SetActive(false);
						HelpAnim.mee.help_txt_1.SetActive(false);
					}
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(true);
						HelpAnim.mee.help_txt_2.SetActive(true);
					}
					_Btn_Sound.Play();
					pastry.pastrybox_no = 4;
					pastry.ShowCup(4);
					
					Invoke("DelayCup",.5f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "Pastry_Cake5" && !_isselectedCake)
				{
					
					if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
					{
						HelpAnim.mee.hand_1.SetActive(false);
						HelpAnim.mee.help_txt_1.SetActive(false);
					}
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(true);
						HelpAnim.mee.help_txt_2.SetActive(true);
					}
					_Btn_Sound.Play();
					pastry.pastrybox_no = 5;
					pastry.ShowCup(5);
					
					Invoke("DelayCup",.5f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				
				
			}
			
			// Cream clicks need a cake and no cream yet. Each one moves the cup under its machine
			// at a fixed x, starts that machine's pour sprites, and schedules Delaycreamanim after
			// 1 s.
			if(step >= 2)
			{
				if(_rayHit.collider.name == "PastryCream1" && !_isselectedCream && _isselectedCake)
				{
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(false);
						HelpAnim.mee.help_txt_2.SetActive(false);
					}
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(true);
						HelpAnim.mee.help_txt_3.SetActive(true);
					}
					
					_Btn_Sound.Play();
					
					pastry.pastrycream_no = 1;
					_CakeMove_Sound.Play();
					iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",-4.5f,"time",1,"delay",.1f));
					MachineAnimation(1);
					Invoke("Delaycreamanim",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "PastryCream2" && !_isselectedCream && _isselectedCake)
				{
						
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(false);
						HelpAnim.mee.help_txt_2.SetActive(false);
					}
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(true);
						HelpAnim.mee.help_txt_3.SetActive(true);
					}
					
					_Btn_Sound.Play();
					
					_CakeMove_Sound.Play();
					pastry.pastrycream_no = 2;
					iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",-3.37f,"time",1,"delay",.1f));
					MachineAnimation(2);
					Invoke("Delaycreamanim",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "PastryCream3" && !_isselectedCream && _isselectedCake)
				{
					
					
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(false);
						HelpAnim.mee.help_txt_2.SetActive(false);
					}
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(true);
						HelpAnim.mee.help_txt_3.SetActive(true);
					}
					
					_Btn_Sound.Play();
					_CakeMove_Sound.Play();
					pastry.pastrycream_no = 3;
					iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",3.43f,"time",1,"delay",.1f));
					MachineAnimation(3);
					Invoke("Delaycreamanim",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "PastryCream4" && !_isselectedCream && _isselectedCake)
				{
				
				
					if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
					{
						HelpAnim.mee.hand_2.SetActive(false);
						HelpAnim.mee.help_txt_2.SetActive(false);
					}
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(true);
						HelpAnim.mee.help_txt_3.SetActive(true);
					}
					
					_Btn_Sound.Play();
					_CakeMove_Sound.Play();
					pastry.pastrycream_no = 4;
					iTween.MoveTo(pastry.cups.gameObject,iTween.Hash("x",4.55f,"time",1,"delay",.1f));
					MachineAnimation(4);
					Invoke("Delaycreamanim",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
			}
			
			// Flower clicks need a cream. Unlike cake and cream, _isselectedFlower is set at the
			// click itself, so a second flower click is blocked at once.
			if(step >= 3)
			{
				if(_rayHit.collider.name == "Pastry_flower1" && !_isselectedFlower && _isselectedCream)
				{
					
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(false);
						HelpAnim.mee.help_txt_3.SetActive(false);
					}
					if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
					{
						HelpAnim.mee.hand_4.SetActive(true);
						HelpAnim.mee.help_txt_4.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastryflower_no = 1;
					_isselectedFlower = true;
					_CakeMove_Sound.Play();
					CreamMoveing();
					Invoke("DelayFlower",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
					if(_rayHit.collider.name == "Pastry_flower2" && !_isselectedFlower && _isselectedCream)
				{
						
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(false);
						HelpAnim.mee.help_txt_3.SetActive(false);
					}
					if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
					{
						HelpAnim.mee.hand_4.SetActive(true);
						HelpAnim.mee.help_txt_4.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastryflower_no = 2;
					_isselectedFlower = true;
					_CakeMove_Sound.Play();
					CreamMoveing();
					Invoke("DelayFlower",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "Pastry_flower3" && !_isselectedFlower && _isselectedCream)
				{
						
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(false);
						HelpAnim.mee.help_txt_3.SetActive(false);
					}
					if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
					{
						HelpAnim.mee.hand_4.SetActive(true);
						HelpAnim.mee.help_txt_4.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastryflower_no = 3;
					_isselectedFlower = true;
					_CakeMove_Sound.Play();
					_isselectedCake = true;
					CreamMoveing();
					Invoke("DelayFlower",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				if(_rayHit.collider.name == "Pastry_flower4" && !_isselectedFlower && _isselectedCream)
				{
						
					if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
					{
						HelpAnim.mee.hand_3.SetActive(false);
						HelpAnim.mee.help_txt_3.SetActive(false);
					}
					if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
					{
						HelpAnim.mee.hand_4.SetActive(true);
						HelpAnim.mee.help_txt_4.SetActive(true);
					}
					
					_Btn_Sound.Play();
					pastry.pastryflower_no = 4;
					_isselectedFlower = true;
					_CakeMove_Sound.Play();
					CreamMoveing();
					Invoke("DelayFlower",1f);
				}
				else
				{
					_Btn_Sound.Play();
				}
				
				
				
				
			}
			
			
			// TargetBox1 clicks need _isselectedTarget, which is cleared at once so the order is
			// checked only one time per pastry.
			if(step >=  4)
			{
				if(_rayHit.collider.name == "TargetBox1" && _isselectedTarget)
				{
					
					_isselectedTarget = false;
					bool _didCorrect = false;
					
					_Btn_Sound.Play();					
					// The CustomerControls sits two levels above the box collider. The loop sets
					// CustomerControls.mee only on a match in Daygenration.CustomerArr; if nothing
					// matches, mee keeps its earlier value while cst still holds the clicked
					// customer.
					cst = _rayHit.collider.transform.parent.parent.GetComponent<CustomerControls>();
					foreach(CustomerControls st in Daygenration.CustomerArr)
					{
						if(st == cst)
						{
							CustomerControls.mee = cst;						
						}
						else
						{
							print("NOT FOUND CUSTOMER");
						}
					}
					
					
					// Order fields are 0-based and pastry numbers are 1-based. Example: cake 2,
					// cream 1 and flower 4 match cup 1, cream 0 and flower 3. The cover is not
					// checked here; that happens in the step 5 block.
					if(CustomerControls.mee.cc.cup == (pastry.pastrybox_no - 1) && CustomerControls.mee.cc.cream == (pastry.pastrycream_no - 1)  && CustomerControls.mee.cc.flower == (pastry.pastryflower_no - 1))
					{
						if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
						{
							HelpAnim.mee.hand_4.SetActive(false);
							HelpAnim.mee.help_txt_4.SetActive(false);
						}
						if(HelpAnim.mee.hand_5 || HelpAnim.mee.help_txt_5)
						{
							HelpAnim.mee.hand_5.SetActive(true);
							HelpAnim.mee.help_txt_5.SetActive(true);
						}
						
						_didCorrect = true;
						
						// On a match, the customer's target shows its cover, step becomes 6 after
						// 0.1 s, the customer's timer stops, and the play area sound starts again.
						cst.MyTargeObject.GetComponent<TargetPastry>().ShowCover();
						Invoke("OrderMoveToCustomer",.1f);
						cst.StopTimer();
						_playArea_Sound.Play();
					}
					else
					{
						if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
						{
							HelpAnim.mee.hand_4.SetActive(false);
							HelpAnim.mee.help_txt_4.SetActive(false);
						}
						print("MIss Match...............");
						
						cst.MyTargeObject.GetComponent<TargetPastry>().ShowWrongCover();
						_didCorrect = false;
						
						cst.SadChar();
						
						// _didCorrect is always false in this branch, so the day is saved exactly
						// when this customer's custno equals _DAYCUSTOMERS.
						if(!_didCorrect && cst.custno == Daygenration._DAYCUSTOMERS)
						{
							DayController.obj.SaveDay();
						}
					}
				}
				else
				{
					_Btn_Sound.Play();
				}
				
			}
			
			// Cover clicks need step >= 5, and each one clones the money effect whether the cover
			// is right or wrong.
			if(step >=  5)
			{
				if(_rayHit.collider.name == "PastryCover_1" || _rayHit.collider.name == "PastryCover_2" || _rayHit.collider.name == "PastryCover_3" || _rayHit.collider.name == "PastryCover_4")
				{
					_coinEffect = (GameObject)Instantiate(_MoneyEffect);
					_coinEffect.SetActive(true);
					// Only the ordered cover counts as right: cover numbers start at 1, the order's
					// cover at 0.
					if(_rayHit.collider.name == "PastryCover_" + (CustomerControls.mee.cc.cover + 1))
					{
						print("RIGHT");
						// Random.Range with int arguments excludes the upper bound, so a right
						// cover adds 95 to 119.
						Daygenration._CASHGAINED = Daygenration._CASHGAINED + Random.Range(95,120);
						inGameScore_txt.text = Daygenration._CASHGAINED.ToString()+"/" +Daygenration._TARGETCASH.ToString();
						cst.MyTargeObject.GetComponent<TargetPastry>().ShowRightCover();
						cst.HappyChar();
						// RestartGame sets step to 1, so covers are blocked until the next correct
						// order; a wrong cover leaves step and the pastry as they are.
						RestartGame();
						if(HelpAnim.mee.hand_5 || HelpAnim.mee.help_txt_5)
						{
							HelpAnim.mee.hand_5.SetActive(false);
							HelpAnim.mee.help_txt_5.SetActive(false);
						}
						
					}
					else
					{
						print("WRONG");
						if(HelpAnim.mee.hand_5 || HelpAnim.mee.help_txt_5)
						{
							HelpAnim.mee.hand_5.SetActive(false);
							HelpAnim.mee.help_txt_5.SetActive(false);
						}
					}
					
					_Packing_Sound.Play();
					
					
					
						// Checked after every cover click, right or wrong: once this customer's
						// custno reaches _DAYCUSTOMERS, the day is saved.
						if(cst.custno >= Daygenration._DAYCUSTOMERS)
						{
							DayController.obj.SaveDay();
						}
					
					
				}
				else
				{
					_Btn_Sound.Play();
				}
			}
			
			
		}
	}
	
	/// <summary>
	/// Public entry for cake and flower choices by collider name. It applies the same checks and
	/// effects as the click handler's cake and flower branches, but without the raycast, PunchScale
	/// or the cream, target and cover stages. It prints the name, and every unmatched test still
	/// plays the button sound.
	/// </summary>
	public void CakeActions(string name1)
	{
		print(name1);
		if(step >= 1)
		{
			if(name1 == "Pastry_Cake1" && !_isselectedCake)
			{
				if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
				{
					HelpAnim.mee.hand_1.SetActive(false);
					HelpAnim.mee.help_txt_1.SetActive(false);
				}
				if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
				{
					HelpAnim.mee.hand_2.SetActive(true);
					HelpAnim.mee.help_txt_2.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastrybox_no = 1;
				pastry.ShowCup(1);
				Invoke("DelayCup",.5f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			
			if(name1 == "Pastry_Cake2" && !_isselectedCake)
			{
				if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
				{
					HelpAnim.mee.hand_1.SetActive(false);
					HelpAnim.mee.help_txt_1.SetActive(false);
				}
				if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
				{
					HelpAnim.mee.hand_2.SetActive(true);
					HelpAnim.mee.help_txt_2.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastrybox_no = 2;
				pastry.ShowCup(2);
				Invoke("DelayCup",.5f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			if(name1 == "Pastry_Cake3" && !_isselectedCake)
			{
				if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
				{
					HelpAnim.mee.hand_1.SetActive(false);
					HelpAnim.mee.help_txt_1.SetActive(false);
				}
				if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
				{
					HelpAnim.mee.hand_2.SetActive(true);
					HelpAnim.mee.help_txt_2.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastrybox_no = 3;
				pastry.ShowCup(3);
				
				Invoke("DelayCup",.5f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			if(name1 == "Pastry_Cake4" && !_isselectedCake)
			{
				
				if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
				{
					HelpAnim.mee.hand_1.SetActive(false);
					HelpAnim.mee.help_txt_1.SetActive(false);
				}
				if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
				{
					HelpAnim.mee.hand_2.SetActive(true);
					HelpAnim.mee.help_txt_2.SetActive(true);
				}
				_Btn_Sound.Play();
				pastry.pastrybox_no = 4;
				pastry.ShowCup(4);
				
				Invoke("DelayCup",.5f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			if(name1 == "Pastry_Cake5" && !_isselectedCake)
			{
				
				if(HelpAnim.mee.hand_1 || HelpAnim.mee.help_txt_1)
				{
					HelpAnim.mee.hand_1.SetActive(false);
					HelpAnim.mee.help_txt_1.SetActive(false);
				}
				if(HelpAnim.mee.hand_2 || HelpAnim.mee.help_txt_2)
				{
					HelpAnim.mee.hand_2.SetActive(true);
					HelpAnim.mee.help_txt_2.SetActive(true);
				}
				_Btn_Sound.Play();
				pastry.pastrybox_no = 5;
				pastry.ShowCup(5);
				
				Invoke("DelayCup",.5f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			
			
		}
		
		// Flower choices use the same step >= 3 gate and _isselectedCream check as in
		// MouseControlsClick.
		if(step >= 3)
		{
			if(name1 == "Pastry_flower1" && !_isselectedFlower && _isselectedCream)
			{
				
				if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
				{
					HelpAnim.mee.hand_3.SetActive(false);
					HelpAnim.mee.help_txt_3.SetActive(false);
				}
				if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
				{
					HelpAnim.mee.hand_4.SetActive(true);
					HelpAnim.mee.help_txt_4.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastryflower_no = 1;
				_isselectedFlower = true;
				_CakeMove_Sound.Play();
				CreamMoveing();
				Invoke("DelayFlower",1f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			if(name1 == "Pastry_flower2" && !_isselectedFlower && _isselectedCream)
			{
					
				if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
				{
					HelpAnim.mee.hand_3.SetActive(false);
					HelpAnim.mee.help_txt_3.SetActive(false);
				}
				if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
				{
					HelpAnim.mee.hand_4.SetActive(true);
					HelpAnim.mee.help_txt_4.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastryflower_no = 2;
				_isselectedFlower = true;
				_CakeMove_Sound.Play();
				CreamMoveing();
				Invoke("DelayFlower",1f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			if(name1 == "Pastry_flower3" && !_isselectedFlower && _isselectedCream)
			{
					
				if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
				{
					HelpAnim.mee.hand_3.SetActive(false);
					HelpAnim.mee.help_txt_3.SetActive(false);
				}
				if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
				{
					HelpAnim.mee.hand_4.SetActive(true);
					HelpAnim.mee.help_txt_4.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastryflower_no = 3;
				_isselectedFlower = true;
				_CakeMove_Sound.Play();
				_isselectedCake = true;
				CreamMoveing();
				Invoke("DelayFlower",1f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			if(name1 == "Pastry_flower4" && !_isselectedFlower && _isselectedCream)
			{
					
				if(HelpAnim.mee.hand_3 || HelpAnim.mee.help_txt_3)
				{
					HelpAnim.mee.hand_3.SetActive(false);
					HelpAnim.mee.help_txt_3.SetActive(false);
				}
				if(HelpAnim.mee.hand_4 || HelpAnim.mee.help_txt_4)
				{
					HelpAnim.mee.hand_4.SetActive(true);
					HelpAnim.mee.help_txt_4.SetActive(true);
				}
				
				_Btn_Sound.Play();
				pastry.pastryflower_no = 4;
				_isselectedFlower = true;
				_CakeMove_Sound.Play();
				CreamMoveing();
				Invoke("DelayFlower",1f);
			}
			else
			{
				_Btn_Sound.Play();
			}
			
			
			
			
		}
		
	}
	
	
}
