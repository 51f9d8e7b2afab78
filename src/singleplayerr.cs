using UnityEngine;

public class singleplayerr : MonoBehaviour {

    void OnMouseDown()
    {
        // Sets only the single-player flag true, so the camera turns to the level picker.
        GetComponent<AudioSource>().Play();
        Camera.main.GetComponent<CameraMenu>().singleplayer = true;
        Camera.main.GetComponent<CameraMenu>().multiplayer = false;
        Camera.main.GetComponent<CameraMenu>().settings = false;
        Camera.main.GetComponent<CameraMenu>().shop = false;
        // The menu tutorial moves from step 2 to 3 here; tutControl then shows Tutorial17.
        if (PlayerPrefs.GetInt("Tutorial") == 2)
        {
            PlayerPrefs.SetInt("Tutorial", 3);
        }
    }
}
