/*
 * Drives tutorial steps 7 to 9 around a trigger volume. Entering the trigger swaps step 7 for step
 * 8 once. Leaving it advances to step 9 if the TriigerObjeck drink component reports Slow or the
 * saved step is 8 or more. Otherwise it restarts TelviniaTest and shows the retry hints again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Tutorail8Trigger : MonoBehaviour {
    public Transform[] Kapanacaklar;
    public Transform [] KapanacakResimler;
    public Transform Tutorail6,Tutorail7, Tutorail8, Tutorail9, TriigerObjeck, Rest,Telvinia;
    public Tutorail8Drink d8;
    public GameObject[] Acilacaklar;
    public Image[] res;
    public GameObject[] Acilacaklar1;
    public Image[] res1;
    /// <summary>
    /// Gate for PopUp: cleared when the coroutine starts and set again when it finishes, so while
    /// step 7 stays active its prompts are hidden again every two seconds.
    /// </summary>
    private bool once1=true;
    /// <summary>
    /// Nothing in this class sets this back to true, so after the first step 7 to 8 switch, later
    /// entries skip both blocks.
    /// </summary>
    private bool once=true;

    void Update()
    {
        if(Tutorail7.gameObject.activeSelf && once1)
        {
            StartCoroutine(PopUp());
            once1 = false;
        }
    }
    IEnumerator PopUp()
    {
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < Kapanacaklar.Length; i++)
            Kapanacaklar[i].gameObject.SetActive(false);
        for (int i = 0; i < KapanacakResimler.Length; i++)
            KapanacakResimler[i].GetComponent<Image>().enabled = false;
        once1 = true;
    }
    IEnumerator HideHints()
    {
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < Acilacaklar1.Length; i++)
            Acilacaklar1[i].SetActive(false);
        for (int i = 0; i < res1.Length; i++)
            res1[i].enabled = false;
    }
	void OnTriggerEnter () {
        if(once)
        if (Tutorail7.gameObject.activeSelf || Tutorail8.gameObject.activeSelf)
        {
            Tutorail7.gameObject.SetActive(false);
            Tutorail8.gameObject.SetActive(true);
            once = false;
        }
        // Reached only while no switch has happened yet, that is, when neither step 7 nor step 8
        // was active on entry.
        if(once)
        {
            if(Tutorail6.gameObject.activeSelf )
            {
                for (int i = 0; i < Acilacaklar1.Length; i++)
                    Acilacaklar1[i].SetActive(true);
                for (int i = 0; i < res1.Length; i++)
                    res1[i].enabled = true;

                StartCoroutine(HideHints());
            }
            if (PlayerPrefs.GetInt("TutCheck") < 8)
            {
                Telvinia.GetComponent<TelviniaTest>().Restart();
            }
        }

	}
    void OnTriggerExit()
    {
        if (TriigerObjeck.GetComponent<Tutorail8Drink>().Slow  || PlayerPrefs.GetInt("TutCheck")>=8)
        {
            Tutorail8.gameObject.SetActive(false);
            Tutorail9.gameObject.SetActive(true);
            
        }
        else if (PlayerPrefs.GetInt("TutCheck") < 8)
        {
            Telvinia.GetComponent<TelviniaTest>().Restart();
            // Resets the drink component's once flag before the hints are shown again.
            d8.once = true;
            for (int i = 0; i < Acilacaklar.Length; i++)
                Acilacaklar[i].SetActive(true);
            for (int i = 0; i < res.Length; i++)
                res[i].enabled = true;
        }

    }
}
