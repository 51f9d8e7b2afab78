using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Sensitivity option 2 of the three that share the "sens" pref. Start highlights it when 2 is
/// stored; a click saves 2 and grays the other two.
/// </summary>
public class sens2 : MonoBehaviour {
    public TextMesh button;
    public TextMesh button1;
	// Use this for initialization
	void Start () {
	
        if(PlayerPrefs.GetInt("sens") == 2){
			GetComponent<TextMesh>().color = Color.white;
			}
	}
    void OnMouseDown(){
		GetComponent<AudioSource>().Play();
			button.color = Color.gray;
			button1.color = Color.gray;
			GetComponent<TextMesh>().color = Color.white;
		PlayerPrefs.SetInt("sens" , 2);
		}
}
