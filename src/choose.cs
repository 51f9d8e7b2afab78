/*
 * Three button handlers store the chosen control scheme in the "kontrol" pref (0 for button, 1 for
 * accelo, 2 for joy) and then hide Panel.
 */
using UnityEngine;

public class choose : MonoBehaviour
{

    public Transform Panel;
    // Use this for initialization
    void Start()
    {

    }

    public void button()
    {
        PlayerPrefs.SetInt("kontrol", 0);
        Panel.gameObject.SetActive(false);
    }
    public void joy()
    {
        PlayerPrefs.SetInt("kontrol", 2);
        Panel.gameObject.SetActive(false);
    }
    public void accelo()
    {
        PlayerPrefs.SetInt("kontrol", 1);
        Panel.gameObject.SetActive(false);
    }

}
