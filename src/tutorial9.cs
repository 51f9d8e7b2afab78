/*
 * Two seconds after start, deactivates every listed object and disables the Image on each listed
 * image transform.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class tutorial9 : MonoBehaviour {
public	Transform[] Kapanacaklar;
public	Transform[] KapanacakResimler;

	// Use this for initialization
	void Start () {
		StartCoroutine (PopUp ());
	}
	

	IEnumerator PopUp(){
	// Scaled time, so a lower timeScale lengthens this delay.
	yield return new WaitForSeconds(2f);
		for(int a=0;a<Kapanacaklar.Length;a++){
		Kapanacaklar[a].gameObject.SetActive(false);
		}
		for(int b=0;b<KapanacakResimler.Length;b++){
		KapanacakResimler[b].GetComponent<Image>().enabled=false;
		}
	}
	void Update () {
	
	}
}
