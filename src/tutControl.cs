/*
 * Shows one tutorial panel based on saved progress: panel 16 at start for stage 2, and panel 17 or
 * 18 during single-player play for stages 3 and 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutControl : MonoBehaviour {

public	GameObject Tutorial16, Tutorial17,Tutorial18;
 public	GameObject Kilitli;
	/// <summary>
	/// Once cleared, neither Update branch can fire again for this component.
	/// </summary>
	bool once=true;
	// Use this for initialization
	void Start () {
	if(PlayerPrefs.GetInt("Tutorial")==2){
		Tutorial16.gameObject.SetActive(true);
	}
	}
	
	// Update is called once per frame
	void Update () {
	if(PlayerPrefs.GetInt("Tutorial")==3 && once && Camera.main.GetComponent<CameraMenu>().singleplayer){
			Tutorial17.gameObject.SetActive(true);
			once=false;
		}
	if(PlayerPrefs.GetInt("Tutorial")==4 && once && Kilitli.activeSelf && Camera.main.GetComponent<CameraMenu>().singleplayer){
			once=false;
			Tutorial18.gameObject.SetActive(true);
		}
	}
}
