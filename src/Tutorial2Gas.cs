/*
 * Teaches acceleration: the prompts hide after two seconds, and once input has been held for more
 * than three seconds in total, vertical input is zeroed and step three replaces this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial2Gas : MonoBehaviour
{
    public Transform[] Kapanacaklar;
    public Transform[] KapanacakResimler;
    public float Timmer;
    public bool basti;
    public Transform Tutorial3, Gamescen;
    // Use this for initialization
    void Start()

    {
        StartCoroutine(PopUp());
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
        if (basti)
            Timmer += Time.deltaTime;
        if (Timmer > 3)
        {
            Gamescen.GetComponent<keyboardControls>().outsideControls.Vertical = 0;
            transform.parent.gameObject.SetActive(false);
            Tutorial3.gameObject.SetActive(true);
        }
	}

    public void Bas()
    {
        basti =true;
    }
    public void Cek()
    {
        basti = false;
    }
}
