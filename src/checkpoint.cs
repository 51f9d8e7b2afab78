/*
 * Saves Check under the "check" pref and plays a sound on the first trigger entry that finds a
 * different value stored.
 */
using UnityEngine.UI;
using UnityEngine;

public class checkpoint : MonoBehaviour {

    public int Check;
    public bool once = true;
    void OnTriggerEnter()
    {
        if (once && PlayerPrefs.GetInt("check") != Check)
        {
            PlayerPrefs.SetInt("check", Check);
            GetComponent<AudioSource>().Play();
            once = false;
        }

    }
}
