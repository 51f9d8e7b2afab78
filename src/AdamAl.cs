/*
 * Handles a click on a shop item that either selects or buys a character or a bike colour,
 * depending on BisikletRengi, keeping ownership flags, the current selection and the money balance
 * in PlayerPrefs.
 */
using UnityEngine;

public class AdamAl : MonoBehaviour {

    public  int deger;
    public  int Para;
    public bool BisikletRengi;
    public Transform Dollar ;
    void Start () {
		
	}
	public void OnMouseDown()
	{
        if (BisikletRengi == false)
        {
            // An owned item is only selected. An item bought in the block below is selected there
            // instead.
            if (PlayerPrefs.GetInt("adam" + deger) == 1)
            {
                PlayerPrefs.SetInt("acilanAdam", deger);

            }
            // Buying needs money strictly greater than Para. For example, money 100 with Para 100
            // fails. On success it marks the item owned, deducts the price, selects it and hides
            // the Dollar marker.
            if (PlayerPrefs.GetInt("money") > Para && PlayerPrefs.GetInt("adam" + deger) != 1)
            {
                PlayerPrefs.SetInt("adam" + deger, 1);
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - Para);
                PlayerPrefs.SetInt("acilanAdam", deger);
                Dollar.gameObject.SetActive(false);
            }
        }
        else
        {

            if (PlayerPrefs.GetInt("bisikletRenk" + deger) == 1)
            {
                PlayerPrefs.SetInt("secilenRenk", deger);
                Debug.Log("tester");
            }
            if (PlayerPrefs.GetInt("money") > Para && PlayerPrefs.GetInt("bisikletRenk" + deger) != 1)
            {
                PlayerPrefs.SetInt("bisikletRenk" + deger, 1);
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - Para);
                Dollar.gameObject.SetActive(false);
                PlayerPrefs.SetInt("secilenRenk", deger);
            }
        }

    }

}
