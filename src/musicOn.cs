/*
 * A "music" value of 0 means on, and it is also what GetInt returns when the key is unset. A click
 * enables the main camera's AudioSource, saves 0 and grays the Off label.
 */
using UnityEngine.UI;
using UnityEngine;

public class musicOn : MonoBehaviour {
    public TextMesh off;
	// Use this for initialization
	void Start () {
	    if(PlayerPrefs.GetInt("music") == 0){
			Camera.main.GetComponent<AudioSource>().enabled = true;
			GetComponent<TextMesh>().color = Color.white;
			}
	}
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		Camera.main.GetComponent<AudioSource>().enabled = true;
		PlayerPrefs.SetInt("music" , 0);
			off.color = Color.gray;
			GetComponent<TextMesh>().color = Color.white;
	
		}
}
