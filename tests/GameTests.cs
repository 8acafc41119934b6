/*
 * Drives the game through the example's Do, one line per frame, and checks active objects,
 * component fields and static flags. Waits split around a due moment, 2.9 then 0.1 seconds, show
 * that a delayed Invoke runs neither early nor late on the stub clock.
 */
using EVP;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityStandardAssets.ImageEffects;
using Xunit;

// Each test runs on a fresh scene from the example; one class, as they share the scene.
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs first every time; PlayerPrefs and the
	/// scripts' own static fields are not reset, since LoadLevel keeps them.
	/// </summary>
	public GameTests()
	{
		Application.LoadLevel(1);
		Time.timeScale = 1;
		Advertisement.ready = Advertisement.shown = false;
		Example.Build();
	}

	static void Do(string line) => Example.Do(line);
	/// <summary>
	/// Find skips inactive objects, so a hidden object counts as not active.
	/// </summary>
	static bool Active(string name) => GameObject.Find(name) != null;
	static T Find<T>() where T : UnityEngine.Object => GameObject.FindObjectOfType<T>();

	[Fact]
	public void ControlsChosenAndStored()
	{
		Do("SteeringOptionClicked");
		Assert.True(Active("steeringTick") && Active("Steering") && !Active("buttonsTick") && !Active("LeftButton"));
		Do("TiltOptionClicked");
		Assert.True(Active("TiltTick") && !Active("Steering") && !Active("RightButton") && Find<VehicleStandardInput>().tilt);
		Do("ButtonsOptionClicked");
		Assert.True(Active("buttonsTick") && Active("LeftButton") && !Active("TiltTick") && !Active("Steering"));
		PlayerPrefs.SetInt("Controls", 2);
		// A wait of 0 passes no time and only runs a frame with the stored Controls value; 2 gives
		// steering, 7 keeps it, and a new Start with 7 brings back buttons.
		Do("wait 0");
		PlayerPrefs.SetInt("Controls", 7);
		Do("wait 0");
		Assert.True(Active("steeringTick") && !Active("buttonsTick"));
		GameObject.Find("PauseMenu").SendMessage("Start");
		Assert.True(Active("buttonsTick") && !Active("steeringTick"));
	}

	[Fact]
	public void PauseShowsAReadyUnityAdElseAsksForAnInterstitial()
	{
		var ads = Find<GoogleMobileAdsDemoScript>();
		Do("PauseButtonClicked");
		Assert.True(PauseMenuScript.isGamePaused && Active("PauseDialog") && Time.timeScale == 0 && ads.interstitialsAsked == 1);
		Assert.True(GameObject.Find("buttonclick").GetComponent<AudioSource>().isPlaying);
		Advertisement.ready = true;
		Do("PauseButtonClicked");
		Assert.True(Advertisement.shown && ads.interstitialsAsked == 1);
	}

	[Fact]
	public void ResumeShowsTheGameButtons()
	{
		Do("PauseButtonClicked");
		// The buttons are hidden by hand, so the assert shows that Resume turns them back on.
		GameObject.Find("GameButtons").SetActive(false);
		Do("ResumeButtonClicked");
		Assert.True(!PauseMenuScript.isGamePaused && !Active("PauseDialog") && Time.timeScale == 1 && Active("GameButtons"));
	}

	[Fact]
	public void RestartLoadsTheLevelAfresh()
	{
		// Tilt and a finished stunt come first, so the assert shows that the reload put both back.
		Do("TiltOptionClicked");
		Do("hit stuntfinalposition");
		Do("PauseButtonClicked");
		Do("RestartButtonClicked");
		Assert.True(Time.timeScale == 1 && Application.loadedLevel == 1 && !StuntFinalPosition.isOver && Active("buttonsTick"));
	}

	[Fact]
	public void HomeLoadsTheMainMenu()
	{
		var ads = Find<GoogleMobileAdsDemoScript>();
		// This starts from a paused clock, so the assert shows that going home restores a
		// timeScale of 1.
		Time.timeScale = 0;
		Do("HomeButtonClicked");
		Assert.True(Time.timeScale == 1 && ads.interstitialsAsked == 1 && Application.loadedLevelName == "MainMenu");
	}

	[Fact]
	public void SpeedometerShowsThreeTimesTheSpeedMadePositive()
	{
		var text = Find<SpeedMeter>().busSpeedText;
		// 12.5 × 3 = 37.5 is shown as "37"; −12.5 gives the same text, so the sign is dropped.
		Do("speed 12.5");
		Assert.Equal("37", text.text);
		Do("speed -12.5");
		Assert.Equal("37", text.text);
	}

	[Fact]
	public void SkipVideoHidesTheWalkerLater()
	{
		Do("SkipVideo");
		Assert.True(Active("WrongWay") && Active("ObjectiveDialogue") && !Active("SkipVideoText") && Active("Walker"));
		// 0.3 seconds is enough for the Walker to be hidden; a tighter delay isn't asserted.
		Do("wait 0.3");
		Assert.False(Active("Walker"));
	}

	[Fact]
	public void FailedStuntShowsGameOverAfterThreeRealSeconds()
	{
		var failedImage = Find<StuntFailScript>().failedimage;
		Do("hit stuntfail");
		Assert.True(Camera.main.GetComponent<Grayscale>().enabled && failedImage.enabled && Time.timeScale == 0.5f);
		Assert.True(!Active("GameButtons") && !StuntFinalPosition.isOver);
		// At timeScale 0.5, Pass moves the clock by half the real seconds, so 2.9 real seconds are
		// 1.45 of game time and 3.0 are 1.5.
		Do("wait 2.9");
		Assert.False(Active("GameOverDialog"));
		Do("wait 0.1");
		Do("hit stuntfail");
		Assert.True(Active("GameOverDialog") && !failedImage.enabled);
	}

	[Fact]
	public void FinishedStuntShowsLevelCompleteAfterThreeSeconds()
	{
		Do("hit stuntfinalposition");
		Assert.Null(Camera.main.GetComponent<VehicleCameraController>().target);
		Assert.True(StuntFinalPosition.isOver && !Active("GameButtons") && Find<VehicleStandardInput>().steerInput == -1);
		// The clock keeps its normal rate here, so 2.9 + 0.1 real seconds equal 3 game seconds.
		Assert.Equal(1, Time.timeScale);
		Do("wait 2.9");
		Assert.False(Active("LevelCompleteDialog"));
		Do("wait 0.1");
		Assert.True(Active("LevelCompleteDialog"));
	}

	[Fact]
	public void TestcheckPrintsThatItWorks()
	{
		var output = new System.IO.StringWriter();
		var standardOutput = System.Console.Out;
		// The stub's print writes to the console, so the output is captured here and restored
		// before the assert.
		System.Console.SetOut(output);
		Do("working");
		System.Console.SetOut(standardOutput);
		Assert.Contains("i am working", output.ToString());
	}
}
