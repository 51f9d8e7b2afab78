using UnityEngine.UI;
using UnityEngine;

public class monney : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Refreshes the money text every frame, so changes made elsewhere show up.
        GetComponent<Text>().text = PlayerPrefs.GetInt("money").ToString();
	}
}
