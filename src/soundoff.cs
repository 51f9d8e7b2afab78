/*
 * Mute button. On start, a saved "sound" of 1 mutes all audio and whitens its own text. Clicking
 * mutes, saves 1 and grays the label off.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundoff : MonoBehaviour {
    public TextMesh off;
    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.volume = 0;
            GetComponent<TextMesh>().color = Color.white;
            
        }
    }
	
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("sound", 1);
        off.color = Color.gray;
        GetComponent<TextMesh>().color = Color.white;
        
    }
}
