/*
 * A "music" value of 1 means off. Start silences the main camera's AudioSource when 1 is stored. A
 * click does the same, saves 1, grays the On label and whitens this one.
 */
using UnityEngine.UI;
using UnityEngine;

public class musicOff : MonoBehaviour {
	public TextMesh off;
	// Use this for initialization
	void Start () {
	    if(PlayerPrefs.GetInt("music") == 1){
			Camera.main.GetComponent<AudioSource>().enabled = false;
			GetComponent<TextMesh>().color = Color.white;
			}
	}
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		Camera.main.GetComponent<AudioSource>().enabled = false;
		PlayerPrefs.SetInt("music" , 1);
			off.color = Color.gray;
			GetComponent<TextMesh>().color = Color.white;

		}
}
