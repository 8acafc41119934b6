// Does the engine's part: builds the scene, sends Start and Update, and plays the lines typed (see README).
using System.Globalization;
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class Example
{
	/// <summary>
	/// The new object joins the scene in its constructor; find calls skip inactive objects, so one
	/// made with active false can't be found by name and gets no messages sent through Send.
	/// </summary>
	static GameObject Make(string name, bool active = true)
	{
		var gameObject = new GameObject(name);
		gameObject.SetActive(active);
		return gameObject;
	}

	public static void Build()
	{
		// The objects made inactive here are the ones the tests expect hidden until a command
		// shows them.
		var pauseMenu = Make("PauseMenu").AddComponent<PauseMenuScript>();
		pauseMenu.PauseDialog = Make("PauseDialog", false);
		pauseMenu.buttonsTick = Make("buttonsTick", false);
		pauseMenu.steeringTick = Make("steeringTick", false);
		pauseMenu.TiltTick = Make("TiltTick", false);
		pauseMenu.LeftButton = Make("LeftButton");
		pauseMenu.RightButton = Make("RightButton");
		pauseMenu.Steering = Make("Steering", false);
		Make("buttonclick").AddComponent<AudioSource>();
		var gameplay = Make("Gameplay").AddComponent<GameplayScript>();
		gameplay.GameButtons = Make("GameButtons");
		gameplay.GameOverDialog = Make("GameOverDialog", false);
		gameplay.LevelCompleteDialog = Make("LevelCompleteDialog", false);
		var bus = Make("Bus");
		var camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Grayscale>().enabled = false;
		// The camera follows the bus's Transform; a test checks that finishing a stunt sets this
		// target back to null.
		camera.AddComponent<VehicleCameraController>().target = bus.AddComponent<Transform>();
		bus.AddComponent<VehicleStandardInput>();
		var failedImage = bus.AddComponent<StuntFailScript>().failedimage = Make("failedimage").AddComponent<Image>();
		failedImage.enabled = false;
		bus.AddComponent<StuntFinalPosition>();
		// Each zone's name and tag are the same word, so "hit stuntfail" finds the zone by name
		// and the Collider it passes carries that tag.
		foreach (var tag in new[] { "stuntfail", "stuntfinalposition" })
		{
			var zone = Make(tag);
			zone.tag = tag;
			zone.AddComponent<Collider>();
		}
		Make("SpeedMeter").AddComponent<SpeedMeter>().busSpeedText = Make("busSpeedText").AddComponent<Text>();
		var startCam = Make("StartCam").AddComponent<StartCamScript>();
		startCam.Walker = Make("Walker");
		startCam.SkipVideoText = Make("SkipVideoText");
		startCam.ObjectiveDialogue = Make("ObjectiveDialogue", false);
		startCam.WrongWay = Make("WrongWay", false);
		Make("testcheck").AddComponent<testcheck>();
		Make("GoogleMobileAds").AddComponent<GoogleMobileAdsDemoScript>();
		// LoadLevel sets this flag; clearing it stops Do from building the scene again on the next
		// line.
		Application.isLoadingLevel = false;
		// Start reaches only objects active at this moment, so the hidden dialogs and ticks get
		// none.
		Send("Start");
	}

	static void Send(string method)
	{
		// Asking for GameObject filters out components, so each active object is visited once and
		// its SendMessage reaches all its components.
		foreach (var gameObject in GameObject.FindObjectsOfType<GameObject>())
			gameObject.SendMessage(method);
	}

	// One thing a player or the world does, then one frame.
	public static void Do(string line)
	{
		// The first word is the command and the second its argument; hit, speed and wait without a
		// second word throw.
		var words = line.Split(' ');
		// The invariant culture makes "12.5" parse with a dot on any machine.
		float Value() => float.Parse(words[1], CultureInfo.InvariantCulture);
		// This acts like a physics trigger: the bus's components get OnTriggerEnter with the named
		// zone's Collider.
		if (words[0] == "hit")
			GameObject.Find("Bus").SendMessage("OnTriggerEnter", GameObject.Find(words[1]).GetComponent<Collider>());
		else if (words[0] == "speed")
			PlayerPrefs.SetFloat("BusSpeed", Value());
		else if (words[0] == "wait")
			Time.Pass(Value());
		else
			Send(words[0]);
		// A command that loaded a level has emptied the scene, so it is built and started again;
		// the main menu isn't built, and Main stops there.
		if (Application.isLoadingLevel && Application.loadedLevelName != "MainMenu")
			Build();
		// Update follows the command and any rebuild, so each line gives exactly one frame.
		Send("Update");
	}

	/// <summary>
	/// This reads the bus, camera and meters without checks, so it can run only while the level
	/// scene exists; Main prints "loaded MainMenu" instead once the menu loads.
	/// </summary>
	static string State()
	{
		var input = GameObject.FindObjectOfType<VehicleStandardInput>();
		return $"active: {string.Join(", ", GameObject.FindObjectsOfType<GameObject>().Select(g => g.name))}"
			+ $" | grayscale {Camera.main.GetComponent<Grayscale>().enabled} | failedimage {GameObject.FindObjectOfType<StuntFailScript>().failedimage.enabled}"
			+ $" | timeScale {Time.timeScale} | speed {GameObject.FindObjectOfType<SpeedMeter>().busSpeedText.text} | steer {input.steerInput} tilt {input.tilt}"
			+ $" | camera target {Camera.main.GetComponent<VehicleCameraController>().target != null} | level {Application.loadedLevelName}";
	}

	public static void Main()
	{
		Build();
		// Reading ends at end of input or once the main menu has loaded.
		for (string line; Application.loadedLevelName != "MainMenu" && (line = System.Console.ReadLine()) != null;)
		{
			Do(line);
			System.Console.WriteLine(Application.loadedLevelName == "MainMenu" ? "loaded MainMenu" : State());
		}
	}
}
