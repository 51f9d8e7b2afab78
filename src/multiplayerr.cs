using UnityEngine;

public class multiplayerr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    /// <summary>
    /// Switches the menu camera to the multiplayer view by clearing the other three flags.
    /// </summary>
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        Camera.main.GetComponent<CameraMenu>().singleplayer = false;
        Camera.main.GetComponent<CameraMenu>().multiplayer = true;
        Camera.main.GetComponent<CameraMenu>().settings = false;
        Camera.main.GetComponent<CameraMenu>().shop = false;
    }
}
