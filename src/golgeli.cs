/*
 * Quality button for level 1, sharing the "quality" pref with loww (0) and highh (2). Start
 * applies and highlights it when 1 is stored. A click applies and saves 1, reruns terraindetail's
 * Start, and grays the other two labels.
 */
using UnityEngine.UI;
using UnityEngine;

public class golgeli : MonoBehaviour {

    public Transform Terainn;
    public TextMesh low;
    public TextMesh high;
	// Use this for initialization
	void Start () {



        if (PlayerPrefs.GetInt("quality") == 1)
        {
            GetComponent<TextMesh>().color = Color.white;
            QualitySettings.SetQualityLevel(1);


        }
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<TextMesh>().color = Color.white;
        QualitySettings.SetQualityLevel(1);
        PlayerPrefs.SetInt("quality", 1);
        Terainn.GetComponent<terraindetail>().Start();
       
        high.color = Color.gray;
        low.color = Color.gray;

    }
}
