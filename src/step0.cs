/*
 * Slows time for certain tutorial objects when they appear, then restores normal speed and hands
 * off to the next step object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class step0 : MonoBehaviour {
 public GameObject stepTwo;


void OnEnable () {

		if(transform.name=="Tutorial1" || transform.name=="Tutorial5" || transform.name=="Tutorial10" || transform.name=="Tutorial15" || transform.name=="Tutorial16" || transform.name=="Tutorial19"){
		StartCoroutine (wait ());
		Time.timeScale = 0.1f;

		}


	}

	// Update is called once per frame
	void Update () {
		
	}


	IEnumerator  wait() {

		// Scaled wait: at timeScale 0.1 this lasts about 3 real seconds.
		yield return new WaitForSeconds (0.3f);
		Time.timeScale = 1;


		stepTwo.SetActive (true);
		gameObject.SetActive (false);
	}
}
