/*
 * A click erases every saved pref, then reloads scene index 0.
 */
using UnityEngine.UI;
using UnityEngine;

public class onmouse : MonoBehaviour {

	void OnMouseDown()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(0);
    }
}
