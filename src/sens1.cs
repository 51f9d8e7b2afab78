using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Sensitivity option 1 of the three that share the "sens" pref. Start highlights it when 1 is
/// stored; a click saves 1 and grays the other two.
/// </summary>
public class sens1 : MonoBehaviour {
    public TextMesh button;
    public TextMesh button1;
	// Use this for initialization
	void Start () {
	
        if(PlayerPrefs.GetInt("sens") == 1){
			GetComponent<TextMesh>().color = Color.white;
			}
	}
    void OnMouseDown(){
		GetComponent<AudioSource>().Play();
			button.color = Color.gray;
			button1.color = Color.gray;
			GetComponent<TextMesh>().color = Color.white;
		PlayerPrefs.SetInt("sens" , 1);
		}
}
