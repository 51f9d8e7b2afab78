/*
 * Quality button for level 2, paired with loww and golgeli through the shared "quality" pref.
 * Start highlights it only when 2 is stored. A click applies and saves level 2, reruns
 * terraindetail's Start and grays the other two labels.
 */
using UnityEngine.UI;
using UnityEngine;

public class highh : MonoBehaviour {

    public Transform Terainn;
    public TextMesh normal;
    public TextMesh low;
    // Use this for initialization
    void Start()
    {

     

        if (PlayerPrefs.GetInt("quality") == 2)
        {
            GetComponent<TextMesh>().color = Color.white;
            QualitySettings.SetQualityLevel(2);


        }
    }
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<TextMesh>().color = Color.white;
        QualitySettings.SetQualityLevel(2);
        PlayerPrefs.SetInt("quality", 2);
        Terainn.GetComponent<terraindetail>().Start();
        
        normal.color = Color.gray;
        low.color = Color.gray;

    }
}
