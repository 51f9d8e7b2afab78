using UnityEngine;

public class exitt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the attached sound, then quits; Application.Quit does nothing in the editor.
	/// </summary>
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		Application.Quit ();
	}
}
