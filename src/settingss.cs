using UnityEngine;

public class settingss : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnMouseDown()
    {
        // Sets only the settings flag true, so exactly one CameraMenu panel is selected.
        GetComponent<AudioSource>().Play();
        Camera.main.GetComponent<CameraMenu>().singleplayer = false;
        Camera.main.GetComponent<CameraMenu>().multiplayer = false;
        Camera.main.GetComponent<CameraMenu>().settings = true;
        Camera.main.GetComponent<CameraMenu>().shop = false;
    }
}
