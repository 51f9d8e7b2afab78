/*
 * Buys a level: with enough saved money it sets "Level" plus a+1 to 1 (a=2 gives "Level3"),
 * subtracts the price and hides this button.
 */
using UnityEngine;

public class satinAl : MonoBehaviour {
	public Transform sagsol;
	public int a,money;
	public GameObject Tutorial18 ,Tutorial19;
	bool once=true;
        
    // Use this for initialization
    void Start () {
	}
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		if(PlayerPrefs.GetInt("money")>=money){
			PlayerPrefs.SetInt("Level"+(a+1).ToString(),1);
			this.gameObject.SetActive(false);
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-money);
			// Tutorial step 4 advances to 5 once.
			if(PlayerPrefs.GetInt("Tutorial")==4 && once && Tutorial18.activeSelf){
				Tutorial18.gameObject.SetActive(false);Tutorial19.gameObject.SetActive(true);
				once=false;
				PlayerPrefs.SetInt("Tutorial",5);
			}
		}
		
	}
}
