/*
 * Level picker that cycles through images with Sag and Sol, showing position, price and lock
 * state. The object this script sits on stays active only while the shown level is locked. Its
 * active state therefore acts as the lock flag that KilitAc clears and Yukle checks before loading
 * scene deger+1. Unlocks persist as "Level<n>" prefs set to 1.
 */
using UnityEngine.UI;
using UnityEngine;

public class levelSon : MonoBehaviour {
    public int deger;
    public Texture[] image;
    public RawImage Tiklanacak;
    public Text text;
    public Text dollar;
    public int[] leveldeger;
    public bool once = true;
	// Use this for initialization
	void Start () {
	
	}
    public void Sag()
    {
        // Wraps past the last image to 0. With 3 images, deger 2 becomes 0 and the label reads
        // "1/3".
        if (deger < (image.Length - 1))
        {
            deger = deger + 1;
        }
        else
        {
            deger = 0;
        }
        
        Tiklanacak.texture = image[deger];
        text.text = (deger + 1).ToString()+ "/" + image.Length;
        dollar.text = leveldeger[deger].ToString();
        if (PlayerPrefs.GetInt("Level" + (deger+1).ToString()) != 1)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
    public void Sol()
    {
        if (deger == 0 )
        {
            deger = image.Length - 1;
        }
        else
        {
            deger = deger-1 ;
        }

        Tiklanacak.texture = image[deger];
        text.text = (deger+1).ToString() + "/" + image.Length;
        dollar.text = leveldeger[deger].ToString();
        if (PlayerPrefs.GetInt("Level" + (deger + 1).ToString()) != 1)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
    public void KilitAc()
    {
        // The balance must strictly exceed the price; having exactly enough money does not unlock
        // the level.
        if (leveldeger[deger] < PlayerPrefs.GetInt("money"))
        {
            gameObject.SetActive(false);
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - leveldeger[deger]);
            PlayerPrefs.SetInt("Level" + (deger + 1).ToString(), 1);
        }
    }
    public void Yukle()
    {
        
       if (once && gameObject.activeSelf == false )
        {
            Application.LoadLevel(deger + 1);
            once = false;
        }
    }

}
