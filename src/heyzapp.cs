/*
 * Ad-linked reward and retry handlers. OnMouseDown shows an Appodeal ad, then grants a reward
 * chosen by degerr and, for some values, updates counters and panels. Kapat, ChecktenBasla, Back
 * and Dene close panels and restart the run through TelviniaTest. They differ in whether the
 * stored checkpoint is kept and whether icecek is added. Counts live in PlayerPrefs, so the "x"
 * texts are rebuilt from them after each change.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class heyzapp : MonoBehaviour
{
    /// <summary>
    /// Selects the reward: 0 adds 250 money, 1 adds 3 icecek, 2 adds 3 Slow, 3 adds both and
    /// resumes the tutorial, and 4 adds 2 icecek and restarts. Any other value grants nothing.
    /// </summary>
    public int degerr;
    public Transform Tutorial15;
    public TelviniaTest Test;
    public Text Sloww;
    public Transform Osmantest;
    public Transform ReklamPan;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnMouseDown()
    {
        try
        {
            AppodealAds.Unity.Api.Appodeal.show(128);
            if (degerr == 0)
            {

                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 250);
               
            }
            if (degerr == 1)
            {
                PlayerPrefs.SetInt("icecek", PlayerPrefs.GetInt("icecek") + 3);
            }
            if (degerr == 2)
            {
                PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") + 3);

            }
            if (degerr == 3)
            {
                PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") + 3);
                PlayerPrefs.SetInt("icecek", PlayerPrefs.GetInt("icecek") + 3);
                // Same closing sequence as Wait but without the delay: it resumes gerisay, hides
                // the panel four levels up and shows Tutorial15.
                transform.root.GetComponent<gerisay>().enabled = true;
                transform.parent.parent.parent.parent.gameObject.SetActive(false);
                Tutorial15.gameObject.SetActive(true);
                Osmantest.GetComponent<TelviniaTest>().gameSenario.GetComponent<keyboardControls>().İcecekSayisi.text =    "x" + PlayerPrefs.GetInt("icecek").ToString();
                Sloww.text = "x" +  PlayerPrefs.GetInt("Slow").ToString();

                PlayerPrefs.SetInt("Step13", 1);

            }
            if (degerr == 4)
            {

                PlayerPrefs.SetInt("icecek", PlayerPrefs.GetInt("icecek") + 2);
                Test.GetComponent<TelviniaTest>().gameSenario.GetComponent<keyboardControls>().İcecekSayisi.text = "x" + PlayerPrefs.GetInt("icecek").ToString();
                Test.Restart();
                transform.parent.parent.gameObject.SetActive(false);
                transform.parent.parent.parent.gameObject.SetActive(false);
            }
        }
        catch (Exception ex)
        {
            // Any exception from the ad call or the reward steps is shown as text in the first
            // child, and any pref already written before it stays set.
            transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = ex.ToString();
        }
      
    }
     
    public void Kapat()
    {
        // Returns at once; the panel closes after a three-second wait.
        StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(3f);
        transform.root.GetComponent<gerisay>().enabled = true;
        transform.parent.parent.parent.parent.gameObject.SetActive(false);
        Tutorial15.gameObject.SetActive(true);
    }
    public void ChecktenBasla()
    {
        AppodealAds.Unity.Api.Appodeal.show(128); // 128 - video, 3 - interstitial, 4 - banner
        Osmantest.GetComponent<TelviniaTest>().Restart();
        ReklamPan.gameObject.SetActive(false);
    }
    public void Back()
    {
    

        // Unlike ChecktenBasla, this clears the stored checkpoint to 0 before calling Restart.
        PlayerPrefs.SetInt("check", 0);
        ReklamPan.gameObject.SetActive(false);
        Osmantest.GetComponent<TelviniaTest>().Restart();
    }
    public void Dene()
    {
        PlayerPrefs.SetInt("icecek", PlayerPrefs.GetInt("icecek") + 2);

        AppodealAds.Unity.Api.Appodeal.show(128); // 128 - video, 3 - interstitial, 4 - banner
        Test.GetComponent<TelviniaTest>().gameSenario.GetComponent<keyboardControls>().İcecekSayisi.text = "x" + PlayerPrefs.GetInt("icecek").ToString();
        Test.Restart();
        transform.parent.parent.gameObject.SetActive(false);
        transform.parent.parent.parent.gameObject.SetActive(false);
    }
    
}
