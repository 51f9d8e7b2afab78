/*
 * Plays the attached audio clip on each click, advances a stored language name around a fixed
 * ring, and refreshes the singleplayer label from a Lang lookup keyed "singleplayer".
 */
using UnityEngine;
using UnityEngine.UI;

public class TestGUI : MonoBehaviour
{
    public TextMesh singleplayer;
    public Text checkpoint, multiplayer, settings, quality, language, control, sound, onn, off, vibration, buy, watchVideo,
     energy;
    public Text tilt;
    string currentLang = "French";

    public void OnEnable()
    {
    }

    public void OnMouseDown()
    {
        this.GetComponent<AudioSource>().Play();
        // Built before currentLang advances, so the label uses the language in force before the
        // click: the first click reads French and leaves currentLang at German.
        Lang l = new Lang(string.Empty, currentLang, false);

        // Ring order: English, French, German, TR, Arabic, Spanish, Chinese, Porteguese, Russian,
        // then English; any other name stays unchanged.
        if (currentLang == "English")
        {
            currentLang = "French";
        }
        else if (currentLang == "French")
        {
            currentLang = "German";
        }
        else if (currentLang == "German")
        {
            currentLang = "TR";
        }
        else if (currentLang == "TR")
        {
            currentLang = "Arabic";
        }
        else if (currentLang == "Arabic")
        {
            currentLang = "Spanish";
        }
        else if (currentLang == "Spanish")
        {
            currentLang = "Chinese";
        }
        else if (currentLang == "Chinese")
        {
            currentLang = "Porteguese";
        }
        else if (currentLang == "Porteguese")
        {
            currentLang = "Russian";
        }
        else if (currentLang == "Russian")
        {
            currentLang = "English";
        }

        singleplayer.text =l.getString("singleplayer");

    }
}
