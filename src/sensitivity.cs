using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Sensitivity option 0, highlighted by default because GetInt returns 0 when "sens" is unset. A
/// click saves 0 and grays the other two options.
/// </summary>
public class sensitivity : MonoBehaviour {
    public TextMesh button;
    public TextMesh button1;
	// Use this for initialization
	void Start () {
	
        if(PlayerPrefs.GetInt("sens") == 0){
			GetComponent<TextMesh>().color = Color.white;
			}
	}
    void OnMouseDown(){
		GetComponent<AudioSource>().Play();
			button.color = Color.gray;
			button1.color = Color.gray;
			GetComponent<TextMesh>().color = Color.white;
			PlayerPrefs.SetInt("sens" , 0);
		}
}
