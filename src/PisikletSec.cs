/*
 * Steps a material's color through col on click, wrapping at either end, and shares the chosen
 * index with the paired PisikletSec and the AdamAl on SatinAlButton.
 */
using UnityEngine;

public class PisikletSec : MonoBehaviour {
    public bool sag;
    public Color[] col;
    public Material mat;
    public int deger;
    public Transform Diger;
    public TextMesh text;
    public int[] Para;
    public Transform SatinAlButton;

    void Start () {
        mat.color = col[PlayerPrefs.GetInt("secilenRenk")];
    }
     
      
    public void OnMouseDown(){
        // With three colors, forward from 2 gives 0 and backward from 0 gives 2.
        if(sag){
            if(deger<col.Length-1)
                deger+=1;
            else
                deger=0;
        }
        else{
            if(deger!=0)
                deger-=1;
            else
                deger=col.Length-1;
        }
        
        // The price panel stays visible unless this index's saved flag equals 1.
        if(PlayerPrefs.GetInt("bisikletRenk"+deger)!=1){
        	text.transform.parent.gameObject.SetActive (true);    
        }else{      
      		text.transform.parent.gameObject.SetActive (false);
        }
        	
        mat.color = col[deger];
        // Syncs the other button so both step from the same index.
        Diger.GetComponent<PisikletSec>().deger = deger;
        text.text = Para[deger].ToString();
        SatinAlButton.GetComponent<AdamAl>().deger = deger;
        SatinAlButton.GetComponent<AdamAl>().Para = Para[deger];
    }

}
