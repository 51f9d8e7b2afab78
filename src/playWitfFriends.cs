/*
 * A click plays this object's sound, then calls PlaywithFriend on the linked CokOyuncu.
 */
using UnityEngine;

public class playWitfFriends : MonoBehaviour {
    public CokOyuncuBaglanti CokOyuncu;
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        CokOyuncu.PlaywithFriend();
    
    }
}
