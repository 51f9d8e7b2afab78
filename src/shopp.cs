using UnityEngine;

public class shopp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnMouseDown()
    {
        // Sets only the shop flag true, so exactly one CameraMenu panel is selected.
        GetComponent<AudioSource>().Play();
        Camera.main.GetComponent<CameraMenu>().singleplayer = false;
        Camera.main.GetComponent<CameraMenu>().multiplayer = false;
        Camera.main.GetComponent<CameraMenu>().settings = false;
        Camera.main.GetComponent<CameraMenu>().shop = true;
    }
}
