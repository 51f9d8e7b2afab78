/*
 * A click plays this object's sound, then calls EsBul on the linked CokOyuncu component.
 */
using UnityEngine.UI;
using UnityEngine;

public class quickMatch : MonoBehaviour {
    public CokOyuncuBaglanti CokOyuncu;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        CokOyuncu.EsBul();
    
    
    }
}
