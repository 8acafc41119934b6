/*
 * Skipping the intro video shows the wrong-way and objective objects, hides the skip text, then
 * deactivates the walker 0.3 seconds later.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class StartCamScript : MonoBehaviour
{
	public GameObject Walker;
	public GameObject ObjectiveDialogue;
	public GameObject WrongWay;
	public GameObject SkipVideoText;

	public void SkipVideo()
	{
		print ("Here");
		WrongWay.SetActive (true);
		SkipVideoText.SetActive (false);
		ObjectiveDialogue.SetActive (true);
		// Invoke finds the method by its name string, so renaming inactiveWalker silently breaks
		// this delayed call.
		Invoke ("inactiveWalker", 0.3f);
	}

	public void inactiveWalker()
	{
		Walker.SetActive (false);
	}
}
