/*
 * Handles a click on one of two arrow buttons that step through the level list. The arrow with sag
 * set moves forward and the other moves backward, and both wrap at the ends. The new index goes to
 * the Basla component's Level, to the other arrow's sayi so the pair stays in step, and to the
 * shown material and counter text. It then shows a lock and a price when the saved flag for that
 * level is not 1. Last, it activates one of four scene objects chosen by index.
 */
using UnityEngine;

public class singleSagsol : MonoBehaviour {
    public Transform Diger;
    public Transform Sİngle;
    /// <summary>
    /// One material per level. Its length sets how many levels the arrows cycle through.
    /// </summary>
    public Material[] leveller;
    /// <summary>
    /// Price per level, indexed like leveller. It is read for every index, so it needs at least as
    /// many entries.
    /// </summary>
    public int[] paralar;
    public Transform LevelPara;
    public bool sag;
    /// <summary>
    /// Current zero-based level index, written by this arrow and also by its partner through Diger.
    /// </summary>
    public int sayi;
    public TextMesh pro;
    public GameObject Lock;

    public GameObject Gunesli;
    public GameObject Yagmurlu;
    public GameObject Karli;
    public GameObject Gace;
    public GameObject Tutorial17;
    public GameObject Tutorial18;
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        if (sag)
        {
            if (sayi < leveller.Length - 1)
            {
                // With 21 materials, index 20 wraps to 0 here, and going back from 0 below gives
                // 20.
                sayi++;
            }
            else
            {
                sayi = 0;
            }
            Sİngle.GetComponent<Basla>().Level = sayi;
            // Keeps the partner arrow's index equal to this one, so the next click on either arrow
            // starts from the same level.
            Diger.GetComponent<singleSagsol>().sayi = sayi;
            Sİngle.GetComponent<MeshRenderer>().material = leveller[sayi];


            // Tutorial step 3 moves to 4 only on a forward click while Tutorial17 is showing. The
            // backward branch never touches the tutorial.
            if (PlayerPrefs.GetInt("Tutorial") == 3 && Tutorial17.activeSelf == true)
            {
                PlayerPrefs.SetInt("Tutorial", 4);
                Tutorial17.gameObject.SetActive(false);
                Tutorial18.gameObject.SetActive(true);
            }
        }
        else
        {
            if (sayi > 0)
            {
                sayi--;
            }
            else
            {
                sayi = leveller.Length - 1;
            }
            Sİngle.GetComponent<Basla>().Level = sayi;
            Diger.GetComponent<singleSagsol>().sayi = sayi;
            Sİngle.GetComponent<MeshRenderer>().material = leveller[sayi];
        }
        
        // The counter shows a one-based position, so index 0 of 21 reads "1/21".
        pro.text = (sayi+1) +"/"+leveller.Length;
         // Saved keys are one-based, so index 4 reads "Level5". A missing key reads as 0 and
         // counts as locked.
         if(PlayerPrefs.GetInt("Level"+(sayi+1))!=1)
        {
            LevelPara.gameObject.SetActive(true);
            Lock.SetActive(true);
            // Passes this level's index and price to satinAl on the lock object.
            Lock.GetComponent<satinAl>().a = sayi;
            Lock.GetComponent<satinAl>().money = paralar[sayi];
            // The first level is never shown locked, whatever its saved flag says.
            if (sayi == 0)
            {
                Lock.SetActive(false);
                LevelPara.gameObject.SetActive(false);
            }
        }
        else
        {
            Lock.SetActive(false);
            LevelPara.gameObject.SetActive(false);
        }
        // The price label is updated in every case, including when its parent is hidden.
        LevelPara.transform.GetChild(0).GetComponent<TextMesh>().text = paralar[sayi].ToString();
        // Each branch activates exactly one of the four objects and disables the others, e.g.
        // index 2 shows Gace and index 3 shows Yagmurlu. An index above 20 matches no branch and
        // leaves the previous choice active.
        if (sayi == 0)
        {
            Gace.gameObject.SetActive(false);
             Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
        else if (sayi == 1)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
        else if(sayi==2)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if(sayi==3)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 4)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if(sayi==5)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 6)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 7)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 8)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 9)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);

        }
        else if (sayi == 10)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 11)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
        else if (sayi == 12)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
        else if (sayi == 13)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 14)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 15)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 16)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 17)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 18)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }
        else if (sayi == 19)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
        else if (sayi == 20)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
    }
}
