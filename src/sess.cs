using UnityEngine;

public class sess : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A stored 1 means muted; a missing key reads 0, so sound stays on by default.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.volume = 0;
        }

    }

    // Update is called once per frame
    void Update () {
		
	}
}
