using UnityEngine.UI;
using UnityEngine;

public class money : MonoBehaviour {

    public bool iccek = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // iccek true shows money; false shows the drink count prefixed with "x".
        if (iccek)
        {
            GetComponent<Text>().text = PlayerPrefs.GetInt("money").ToString();
        }
        else
        {
            GetComponent<Text>().text = "x" +  PlayerPrefs.GetInt("icecek").ToString();
        }
	}
}
