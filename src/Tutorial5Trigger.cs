/*
 * Handles a trigger for step five. The first entry while step five is active swaps it for step
 * six. An entry before that swap, with the saved step at 4 or below, resets the player and
 * TelviniaTest through resettt. When Son is set, every entry stores "Tutorial" as 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Tutorial5Trigger : MonoBehaviour {
    public Transform[] Kapanacaklar;
    public Transform[] KapanacakResimler;
    public Transform Tutorial5, Tutorial6, Rest,Telvinia;
    public bool Son;
    private bool Once=true;

    // Use this for initialization
    void Start () {
       
    }
    IEnumerator PopUp()
    {
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < Kapanacaklar.Length; i++)
            Kapanacaklar[i].gameObject.SetActive(false);
        for (int i = 0; i < KapanacakResimler.Length; i++)
            KapanacakResimler[i].GetComponent<Image>().enabled = false;


    }
    // Update is called once per frame
    void Update () {
        // A new PopUp starts on every frame that step five is active, and each one hides the
        // prompts two seconds later.
        if(Tutorial5.gameObject.activeSelf)
        {
            StartCoroutine(PopUp());
        }

	}
    void OnTriggerEnter()
    {
         if(Tutorial5.gameObject.activeSelf && Once)
        {
            Tutorial6.gameObject.SetActive(true);
            Tutorial5.gameObject.SetActive(false);
            Once = false;
        }
        else if (Once && PlayerPrefs.GetInt("TutCheck")<=4)
         {
             Rest.GetComponent<resettt>().PlayerRes();
             Telvinia.GetComponent<resettt>().Reserr();
         }
        
        if(Son)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
        }
    }
    /// <summary>
    /// When run, restores Once after 1.5 seconds.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        Once = true;
    }
}
