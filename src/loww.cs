/*
 * Quality button for level 0. GetInt returns 0 for a missing key, so on a fresh install Start
 * highlights this button and applies level 0. A click applies and saves 0, reruns terraindetail's
 * Start, and grays normal and high.
 */
using UnityEngine.UI;
using UnityEngine;

public class loww : MonoBehaviour {

    public Transform Terainn;
    public TextMesh normal;
    public TextMesh high;
	// Use this for initialization
	void Start () {

       

        if (PlayerPrefs.GetInt("quality") == 0)
        {
            GetComponent<TextMesh>().color = Color.white;
            
            QualitySettings.SetQualityLevel(0);


        }
	}
	 
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<TextMesh>().color = Color.white;
        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.SetInt("quality", 0);
        Terainn.GetComponent<terraindetail>().Start();
        
        normal.color = Color.gray;
        high.color = Color.gray;

    }
}
