/*
 * On start, once tutorial progress or step 13 is saved, hides Kaldir and enables gerisay; the
 * first trigger entry saves stage 2 and reloads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class tutorail15 : MonoBehaviour {
public	Transform Geri,Kaldir,step14;
	// Use this for initialization
	void Start () {
	if(PlayerPrefs.GetInt("Tutorial")>=2 || PlayerPrefs.GetInt("Step13")==1){
	
	
	if(PlayerPrefs.GetInt("Tutorial")>=2){
		Geri.GetComponent<gerisay>().enabled=true;
		Kaldir.gameObject.SetActive(false);
		
	}else if(PlayerPrefs.GetInt("Step13")==1){
	Kaldir.gameObject.SetActive(false);
	step14.gameObject.SetActive(true);
	Geri.GetComponent<gerisay>().enabled=true;
	}
	
	}
	}
	
	void OnTriggerEnter () {
	if(PlayerPrefs.GetInt("Tutorial")<2){
	PlayerPrefs.SetInt("Tutorial",2);
	SceneManager.LoadScene(0);
	}
	}
}
