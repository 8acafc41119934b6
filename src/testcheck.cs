/*
 * Component whose public working method only prints a message to the console.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;

public class testcheck: MonoBehaviour {
	void Start () {
	}

	void Update () {
	}

	public void working(){
		print ("i am working");
	}
}
