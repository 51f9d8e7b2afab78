/*
 * Unmute button that mirrors soundoff. A missing or 0 "sound" value restores full volume at start,
 * and clicking sets volume 1, saves 0 and grays off.
 */
using UnityEngine;

public class soundon : MonoBehaviour {
    public TextMesh off;
    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.volume = 1;
            GetComponent<TextMesh>().color = Color.white;

        }
    }
	
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("sound", 0);
        off.color = Color.gray;
        GetComponent<TextMesh>().color = Color.white;
    }
}
