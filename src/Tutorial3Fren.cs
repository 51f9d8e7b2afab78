/*
 * Teaches braking: the prompts hide after two seconds, and the step ends once bike speed is below
 * 1 while vertical input is at or below -0.3, showing step four and hiding this step's parent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Tutorial3Fren : MonoBehaviour {
    public Transform[] Kapanacaklar;
    public Transform[] KapanacakResimler;
    public Transform Rigid, Tutroial4, GamesSene;
	// Use this for initialization
	void Start () {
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

        // Checked every frame from the first, so braking during the two-second intro already
        // completes the step.
        if (Rigid.GetComponent<TelviniaTest>().bikeSpeed<1 && GamesSene.GetComponent<keyboardControls>().outsideControls.Vertical <= -0.3)    
        {
            Tutroial4.gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);

        }

	}
}
