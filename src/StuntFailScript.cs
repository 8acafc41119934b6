/*
 * Entering a trigger tagged stuntfail greyscales the main camera, shows the failed image, halves
 * game speed and hides the game buttons, then shows game over later.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

public class StuntFailScript : MonoBehaviour {
	private bool isgamefail;
	public Image failedimage;



	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (isgamefail == true) {
		}

	}
		void OnTriggerEnter(Collider other) {
			// The isgamefail guard lets only the first contact start the failure sequence.
			if (other.gameObject.tag.Equals ("stuntfail") && !isgamefail) {
				// give fade and invoke = gameover

				Camera.main.GetComponent<Grayscale> ().enabled = true;
				failedimage.enabled = true;
				Time.timeScale = 0.5f;
				// Invoke runs on scaled time, so with timeScale at 0.5 this 1.5 second delay takes
				// about 3 real seconds.
				Invoke ("Gameovershow", 1.5f);
				isgamefail = true;
			GameObject.FindObjectOfType<GameplayScript> ().HideGameButtons ();
			}
		}
		public void Gameovershow(){
			GameObject.FindObjectOfType<GameplayScript>().ShowGameOver();
			failedimage.enabled=false;
		}

}
