/*
 * Resumes the tutorial at the step saved in "TutCheck": a positive value hides step 0, shows that
 * index in Tutlar and sets time scale to 1.
 */
using UnityEngine;

public class TutCntrl : MonoBehaviour
{
    
	// Use this for initialization
    public GameObject[] Tutlar;
    public Transform Telvinia;
	void Start ()
    {
        if(PlayerPrefs.GetInt("TutCheck")>0)
        {
            Tutlar[0].gameObject.SetActive(false);
            // The saved value must be a valid index into Tutlar.
            Tutlar[PlayerPrefs.GetInt("TutCheck")].gameObject.SetActive(true);
            Time.timeScale = 1;
            if(PlayerPrefs.GetInt("TutCheck")>4)
            {
                PlayerPrefs.SetInt("check", 1);
                Telvinia.GetComponent<TelviniaTest>().Restart();
            }
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
