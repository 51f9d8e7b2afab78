/*
 * Runs a start countdown: a begins at 5 and the wait coroutine lowers it once per second, plays
 * the three, two, one and go clips at 3 to 1 and 0, and at 0 sets Basladi and hides the text's
 * parent. On level 22 the first tick is deferred to LateUpdate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gerisay : MonoBehaviour {
	public AudioClip uc,iki,bir,go;
	public Text te;
	public bool Basladi,Basla=true;
	public int a=5;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("check",0);
		if(Basla && Application.loadedLevel!=22){
            Reklam.InsterstitialGoster();
			StartCoroutine(wait());}
	}

	public void Baslat(){
		StartCoroutine(wait());
	}
	
	/// <summary>
	/// Reschedules itself after every tick, whatever the value of a.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds(1);
		a--;
		// An ad is only shown here when Tutorial equals 2 and the level is neither 22 nor 23.
		if(a==4){
			if(Application.loadedLevel!=22)
			if(Application.loadedLevel!=23)
			if(PlayerPrefs.GetInt("Tutorial")==2){
                Reklam.InsterstitialGoster();
			}
		} else if(a==3){
			GetComponent<AudioSource>().clip=uc;
			GetComponent<AudioSource>().Play();
		} else if(a==2){
			GetComponent<AudioSource>().clip=iki;
			GetComponent<AudioSource>().Play();
		} else if(a==1){
			GetComponent<AudioSource>().clip=bir;
			GetComponent<AudioSource>().Play();
		} else if(a==0){
			GetComponent<AudioSource>().clip=go;
			GetComponent<AudioSource>().Play();
			Basladi=true;
			te.transform.parent.gameObject.SetActive(false);}
		StartCoroutine(wait());
		te.text=a.ToString();
	
	}
	void LateUpdate(){
		if(Application.loadedLevel==22){
		if(Basla) {
			StartCoroutine(wait());
			Basla=false;
		}
		}
	}

}
