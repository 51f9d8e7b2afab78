/*
 * A click plays this object's sound, then asks CokOyuncu to check invitations.
 */
using UnityEngine.UI;
using UnityEngine;

public class invations : MonoBehaviour {
    public CokOyuncuBaglanti CokOyuncu;
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        CokOyuncu.CheckInvitation();
    }
}
