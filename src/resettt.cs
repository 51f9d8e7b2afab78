/*
 * Pause-menu actions. Each path out of the pause sets Time.timeScale back to 1, because the scale
 * is global and survives scene loads. MainMenu's once flag stops repeated clicks from loading the
 * menu twice.
 */
using UnityEngine.UI;
using UnityEngine;

public class resettt : MonoBehaviour {

    public GameObject PuasePanel;
    public Transform GameScenerio;
    public finish finis;
    bool once = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void Reserr () {
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale =1;

	}
    public void PlayerRes()
    {
        // Restarts without reloading the scene: it clears the checkpoint, zeros the
        // keyboardControls timer and sets Baslaaa.
        PlayerPrefs.SetInt("check", 0);
        PuasePanel.SetActive(false);
        GameScenerio.GetComponent<keyboardControls>().Timer = 0;
        GameScenerio.GetComponent<keyboardControls>().Baslaaa = true;
        Time.timeScale = 1;

    } 
   public void finisSifirla()
    {
        finis.GetComponent<finish>().once = true;
    } 
 	public void Play() {

		PuasePanel.SetActive (false);
		Time.timeScale = 1;
	}
	public void MainMenu() {
        if (once)
        {
            Time.timeScale = 1;
            Application.LoadLevel(0);

            once = false;
        }
	}
}
