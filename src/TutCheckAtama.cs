using UnityEngine;

public class TutCheckAtama : MonoBehaviour
{

	// Use this for initialization
    public int a;
	/// <summary>
	/// Overwrites the stored tutorial progress with the inspector value each time this object
	/// starts.
	/// </summary>
	void Start ()
    {
        PlayerPrefs.SetInt("TutCheck", a);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
