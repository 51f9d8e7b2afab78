/*
 * Watches Stamia on the GameScene's keyboardControls; once it drops below 5, vertical input is
 * zeroed, step five is shown and this step's parent is hidden. The prompts hide two seconds after
 * start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Tutorial4Stamia : MonoBehaviour
{
    public Transform[] Kapanacaklar;
    public Transform[] KapanacakResimler;
    public Transform GameScene, Tutorial5;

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
    void Update()
    {
        if (GameScene.GetComponent<keyboardControls>().Stamia < 5)
        {
            GameScene.GetComponent<keyboardControls>().outsideControls.Vertical = 0;
            Tutorial5.gameObject.SetActive(true);
            // Deactivating the parent also deactivates this object, so Update does not run again.
            transform.parent.gameObject.SetActive(false);

        }
    }

}
