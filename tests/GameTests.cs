/*
 * Drives the cake game end to end under xUnit. Each test starts the game through Player, taps
 * named scene objects, advances simulated time with Engine.Wait, then checks what is visible, the
 * static game state and the saved preferences. The constructor sends preferences to a temporary
 * file, deletes that file, resets the time scale and captures console output, so each test begins
 * as a first launch. Parallel runs are disabled because all tests share static singletons,
 * Time.timeScale, an environment variable and that single preferences file. The helpers build on
 * each other: InGame starts and presses play, StartDay injects orders, Build taps the three pastry
 * layers, and Serve delivers and covers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayFab.UUnit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host start's scenes and the engine stand-in's frames and taps.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Saved day number; tests seed it before Player.Start to choose which day loads.
	/// </summary>
	const string DayKey = "DeliciousCakeCup_dayno";
	/// <summary>
	/// Receives everything written to Console once the constructor redirects it; the share test
	/// searches it for ad service messages.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "cakecup-test-prefs.txt");
		// Deleting the file leaves no saved values, which is why first launch writes the default
		// locks and the saved day reads 1.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		File.Delete(prefs);
		// Restores normal speed in case an earlier test ended while paused.
		Time.timeScale = 1f;
		Console.SetOut(output);
	}

	static void Tap(string name)
	{
		// Checking first makes a hidden or absent object fail with its own name.
		Assert.True(Player.Find(name), name + " is not active");
		Player.Tap(name);
	}

	static bool Shown(string name)
	{
		return Player.Find(name);
	}

	static void InGame()
	{
		Player.Start();
		Tap("PlayBtn");
	}

	/// <summary>
	/// Day 1, three customers, with these orders; the first customer comes.
	/// </summary>
	static void StartDay(params CakeOrder[] orders)
	{
		InGame();
		// Day 1 is built from the given orders instead of generated ones, and TargetPlayBtn then
		// closes the target popup so the first customer comes.
		DayController.obj.CreateDay(1, new List<CakeOrder>(orders), -1);
		Tap("TargetPlayBtn");
	}

	static void Build(int cake, int cream, int flower)
	{
		// The gaps of 0.6, 1.1 and 1.3 seconds let each layer settle; the cake flag, for one, is
		// set only after 0.6 seconds.
		Tap("Pastry_Cake" + cake);
		Engine.Wait(0.6f);
		Tap("PastryCream" + cream);
		Engine.Wait(1.1f);
		Tap("Pastry_flower" + flower);
		Engine.Wait(1.3f);
	}

	static void Serve(string customer, CakeOrder order)
	{
		// Order fields count from 0 and pastry names from 1, so order (4, 3, 3, 3) taps
		// Pastry_Cake5, PastryCream4, Pastry_flower4 and then PastryCover_4.
		Build(order.cup + 1, order.cream + 1, order.flower + 1);
		Tap(customer + "/Target/TargetBox1");
		Engine.Wait(0.2f);
		Tap("PastryCover_" + (order.cover + 1));
	}

	[Fact]
	public void FirstLaunchWritesTheDefaultLocks()
	{
		Player.Start();
		Assert.Equal("00011", PlayerPrefs.GetString("DCC_locks"));
		Assert.Equal("1", PlayerPrefs.GetString("DCC_flavours"));
	}

	[Fact]
	public void PlayLoadsTheGame()
	{
		InGame();
		Assert.False(Shown("PlayBtn"));
		Assert.True(Shown("TargetPlayBtn"));
	}

	[Fact]
	public void SettingsOpenAndClose()
	{
		Player.Start();
		Tap("SettingBtn");
		Assert.True(Shown("SettingPage/CloseBtn"));
		Tap("CloseBtn");
		Engine.Wait(0.6f);
		Assert.False(Shown("SettingPage"));
	}

	[Fact]
	public void StoreOpensAndCloses()
	{
		Player.Start();
		Tap("StoreBtn");
		Assert.True(Shown("Storepage"));
		Tap("CloseBtn");
		Assert.False(Shown("Storepage"));
	}

	[Fact]
	public void LevelResetYesSetsDayOneAndNoLeavesTheDay()
	{
		PlayerPrefs.SetInt(DayKey, 4);
		Player.Start();
		Tap("LevelsReset");
		Tap("NoBtn");
		Engine.Wait(0.6f);
		Assert.False(Shown("LevelsResetPage"));
		Assert.Equal(4, PlayerPrefs.GetInt(DayKey));
		Tap("LevelsReset");
		Tap("YesBtn");
		Assert.Equal(1, PlayerPrefs.GetInt(DayKey));
	}

	[Fact]
	public void ShareAndOtherGamesReachTheAdService()
	{
		Player.Start();
		Tap("Share");
		Tap("princess");
		Assert.Contains("ads: share on Facebook", output.ToString());
		Assert.Contains("ads: other game 3 in a web view", output.ToString());
	}

	[Fact]
	public void TargetPopupShowsTheSavedDayAndItsTarget()
	{
		PlayerPrefs.SetInt(DayKey, 3);
		InGame();
		Assert.Equal("3", TargetsLevel.Instnce.dayno.text);
		// Targets grow by 95 a day from 190 on day 1, so day 3 gives 190 + 2 × 95 = 380.
		Assert.Equal("380", TargetsLevel.Instnce.target.text);
		Assert.Equal("0/380", MainGame.mee.inGameScore_txt.text);
	}

	[Fact]
	public void RightPastryCoveredPaysAndShowsTheScore()
	{
		CakeOrder order = new CakeOrder(1, 2, 3, 1);
		StartDay(order, order, order);
		// Cover 0 taps PastryCover_1, which does not match the ordered cover 1, so nothing is paid
		// until PastryCover_2.
		Serve("Char_1", new CakeOrder(1, 2, 3, 0));
		Assert.Equal(0, Daygenration._CASHGAINED);
		Tap("PastryCover_2");
		Assert.InRange(Daygenration._CASHGAINED, 95, 119);
		// 190 is the day 1 target.
		Assert.Equal(Daygenration._CASHGAINED + "/190", MainGame.mee.inGameScore_txt.text);
		Assert.True(Shown("Char_1/Target/tempcoverRight"));
	}

	/// <summary>
	/// Pastry numbers start at 1 and orders at 0: cake 1 is cup 0, not the ordered cup 1.
	/// </summary>
	[Fact]
	public void WrongPastryShowsTheWrongCoverAndTheNextCustomerComes()
	{
		CakeOrder order = new CakeOrder(1, 0, 0, 0);
		StartDay(order, order, order);
		Build(1, 1, 1);
		Tap("Char_1/Target/TargetBox1");
		Assert.True(Shown("Char_1/Target/tempcoverWrong"));
		Assert.Equal(0, Daygenration._CASHGAINED);
		// After 1.1 seconds the wrongly served customer leaves, and the customer counter moves on
		// to 2.
		Engine.Wait(1.1f);
		Assert.False(Shown("Char_1"));
		Assert.True(Shown("Char_2"));
		Assert.Equal(2, Daygenration.CustmerNum);
	}

	[Fact]
	public void DustPinDiscardsThePastry()
	{
		InGame();
		Tap("Pastry_Cake3");
		Assert.True(Shown("PastryController/cups/cups3"));
		Tap("DustPin");
		// Discarding resets the box number to 0 and the step to 1.
		Engine.Wait(1.2f);
		Assert.False(Shown("PastryController/cups/cups3"));
		Assert.Equal(0, MainGame.mee.pastry.pastrybox_no);
		Assert.Equal(1, MainGame.step);
	}

	[Fact]
	public void PauseStopsTimeAfterItsAnimationAndCloseRestoresIt()
	{
		InGame();
		Tap("PauseBtn");
		// Time keeps running until the 1.3 second pause animation ends, and a close before that
		// point still leaves it at 1.
		Assert.Equal(1f, Time.timeScale);
		Engine.Wait(1.3f);
		Assert.Equal(0f, Time.timeScale);
		Tap("PauseCloseBtn");
		Assert.Equal(1f, Time.timeScale);
		Engine.Wait(0.8f);
		Assert.False(Shown("Pause"));
		Tap("PauseBtn");
		Tap("PauseCloseBtn");
		Engine.Wait(1.3f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseMenuGoesToTheMenu()
	{
		InGame();
		Tap("PauseBtn");
		Engine.Wait(1.3f);
		Tap("PauseMenuBtn");
		Assert.True(Shown("PlayBtn"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LastCustomerServedEndsTheDayOnLevelCompleteAndNextSavesTheNextDay()
	{
		CakeOrder order = new CakeOrder(4, 3, 3, 3);
		StartDay(order, order, order);
		foreach (string customer in new[] { "Char_1", "Char_2", "Char_3" })
		{
			Assert.False(Shown("LevelComplete"));
			Serve(customer, order);
			Engine.Wait(1.1f);
		}
		Assert.True(Shown("LevelComplete"));
		// Total score is saved as the cash gained, and Next saves day 2, whose target is 190 + 95
		// = 285.
		Assert.Equal(Daygenration._CASHGAINED, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal(Daygenration._CASHGAINED.ToString(), LevelComplete.mee.TotalScore.text);
		Tap("LCNextBtn");
		Assert.Equal(2, PlayerPrefs.GetInt(DayKey));
		Assert.Equal("2", TargetsLevel.Instnce.dayno.text);
		Assert.Equal("285", TargetsLevel.Instnce.target.text);
	}

	[Fact]
	public void DayBelowTargetEndsOnLevelFailAndRetryReloads()
	{
		InGame();
		Tap("TargetPlayBtn");
		// Three waits of 31.1 seconds with nothing served leave cash below 190, so the day fails.
		Engine.Wait(3 * 31.1f);
		Assert.True(Shown("LevelFail"));
		Assert.False(Shown("LevelComplete"));
		Tap("LFRetryBtn");
		Assert.True(Shown("TargetPlayBtn"));
		Assert.Equal(0, Daygenration.CustmerNum);
	}

	[Fact]
	public void CustomerLeftPastItsPatienceLeavesSad()
	{
		InGame();
		Tap("TargetPlayBtn");
		CustomerControls first = MainGame.mee.Char_1.GetComponent<CustomerControls>();
		// The look stays normal until one second before patience runs out, turns sad just after
		// it, and the customer is gone a second later.
		Engine.Wait(first.patience - 1f);
		Assert.Equal("normalLook", first.GetComponent<SpriteRenderer>().sprite.name);
		Engine.Wait(1.1f);
		Assert.Equal("sadLook", first.GetComponent<SpriteRenderer>().sprite.name);
		Engine.Wait(1f);
		Assert.False(Shown("Char_1"));
		Assert.True(Shown("Char_2"));
	}

	[Fact]
	public void UnlockAllWritesTheUnlockedValues()
	{
		Player.Start();
		MenuPage.instance.unlockAll();
		Assert.Equal("00000", PlayerPrefs.GetString("DCC_locks"));
		Assert.Equal("0", PlayerPrefs.GetString("DCC_flavours"));
	}

	[Fact]
	public void CakeActionsBuildsTheNamedCup()
	{
		InGame();
		MainGame.mee.CakeActions("Pastry_Cake2");
		Assert.Equal(2, MainGame.mee.pastry.pastrybox_no);
		Assert.True(Shown("PastryController/cups/cups2"));
		Engine.Wait(0.6f);
		Assert.True(MainGame._isselectedCake);
	}

	[Fact]
	public void UUnitReportPassesOnlyARunWithoutFailures()
	{
		// A report with no tests does not pass, skipped tests count as passing, and one failure
		// makes the whole report fail.
		Assert.False(new UUnitTestReport("empty").AllTestsPassed());
		UUnitTestReport report = new UUnitTestReport("suite");
		report.TestStarted();
		report.TestComplete("passes", UUnitFinishState.PASSED, 1, null, null);
		report.TestStarted();
		report.TestComplete("skips", UUnitFinishState.SKIPPED, 1, null, null);
		Assert.True(report.AllTestsPassed());
		report.TestStarted();
		report.TestComplete("fails", UUnitFinishState.FAILED, 1, "failed", null);
		Assert.False(report.AllTestsPassed());
	}

	[Fact]
	public void SavedDayIsOneWhenNothingIsSaved()
	{
		InGame();
		Assert.Equal(1, DayController.obj.GetSavedDay());
	}

	[Theory]
	[InlineData(1, 3, 190)]
	[InlineData(6, 8, 665)]
	[InlineData(9, 8, 665)]
	public void CustomersAndTargetGrowWithTheDayUpToEightCustomers(int day, int customers, int target)
	{
		InGame();
		// Null orders make CreateDay generate them; day 6 already has 8 customers and a target of
		// 190 + 5 × 95 = 665, and day 9 stays at those values.
		DayController.obj.CreateDay(day, null, -1);
		Assert.Equal(customers, DayController.obj.TotalCreatedCustomers());
		Assert.Equal(target, DayController.obj.GetTargetCash(day));
	}

	[Fact]
	public void CreamBeforeAnyCakeDoesNothing()
	{
		InGame();
		// Cream tapped with no cake leaves the cream number at 0 and the cream flag false.
		Tap("PastryCream1");
		Engine.Wait(1.1f);
		Assert.Equal(0, MainGame.mee.pastry.pastrycream_no);
		Assert.False(Shown("PastryController/creams/creams1"));
		Assert.False(MainGame._isselectedCream);
	}
}
