/*
 * Entering a trigger tagged stuntfinalposition detaches the camera target, hides the buttons, sets
 * steer input to -1, then shows game completion 3 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;
public class StuntFinalPosition : MonoBehaviour {
	public static bool isOver=false;
	// Use this for initialization
	void Start () {
		// isOver is static and shared, so Start resets it to let a new run finish again.
		isOver = false;
	}

	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag.Equals ("stuntfinalposition") && !isOver) {
			// complete the game
			Camera.main.GetComponent<VehicleCameraController>().target=null;
			FindObjectOfType<GameplayScript>().HideGameButtons();
			isOver=true;
			FindObjectOfType<VehicleStandardInput>().SetSteerInput(-1);
			Invoke("GameComplete",3f);
		}
	}
	public void GameComplete(){
		FindObjectOfType<GameplayScript>().ShowGameComplete();
	}
}
