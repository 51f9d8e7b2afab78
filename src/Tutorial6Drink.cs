/*
 * Hides the drink step's prompts two seconds after start. Drink, called from outside this class,
 * shows step seven and deactivates this object's grandparent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Tutorial6Drink : MonoBehaviour {
    public Transform[] Kapanacaklar;
    public Transform[] KapanacakResimler;
    public Transform Tutorial7;
	// Use this for initialization
	void Start ()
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
    public void Drink()
    {
        
        Tutorial7.gameObject.SetActive(true);
        // Uses the grandparent, one level higher than the other steps, which deactivate
        // transform.parent.
        transform.parent.parent.gameObject.SetActive(false);
    }
}
