/*
 * On its first trigger entry, this awards money scaled by the finish time, shows that time, clears
 * the Baslaaa flag, swaps the collider object for the finish panel, schedules an ad and reports
 * the time to the leaderboard. The timer is always read from keyboardControls on child index 18 of
 * CarpmaAliglaayci's parent, and the once flag limits all of this to one run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class finish : MonoBehaviour {
	public int LevelDuzeyi;
	public Transform CarpmaAliglaayci;
	public Transform BitisPanel;
	public string ScoreTablo;
	public float ZamanEniyi;
	public float NormalZaman;
	public float EnKotuZaman;
	public int EnIyiPara,OrtaPara,EnKotuPara;
	public Text Dollar;
	public Text zaman;
	string dk,saniye,salise;
	public float Timer;
	public bool once = true;
	IEnumerator wait(){
		yield return new WaitForSeconds(1);
		Reklam.InsterstitialGoster();
	}
	/// <summary>
	/// Every effect sits inside the once check, so later trigger entries do nothing.
	/// </summary>
	void OnTriggerEnter(){
		if(once){
			// Level 22 skips both the reward and the time display.
			if(Application.loadedLevel!=22){
				
				// Thresholds are checked from fastest to slowest, e.g. ZamanEniyi 30, NormalZaman
				// 45 and a time of 40 pay OrtaPara.
				if (ZamanEniyi>CarpmaAliglaayci.parent.GetChild(18).GetComponent<keyboardControls>().Timer) {
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+EnIyiPara);
				Dollar.text=PlayerPrefs.GetInt("money").ToString();
				} else if(NormalZaman>CarpmaAliglaayci.parent.GetChild(18).GetComponent<keyboardControls>().Timer){
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+OrtaPara);
				Dollar.text=PlayerPrefs.GetInt("money").ToString();
				} else {
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+EnKotuPara);
				Dollar.text=PlayerPrefs.GetInt("money").ToString();
				}
				Timer=CarpmaAliglaayci.parent.GetChild(18).GetComponent<keyboardControls>().Timer;
				// Formats as minutes, seconds and hundredths, each padded to two digits: 75.456
				// gives "01", "15" and (int)45.6 = 45, so "01:15:45".
				dk=((int)Timer/60).ToString();
				if(dk.Length==1){dk="0"+dk;}
				saniye=((int)Timer%60).ToString();
				if(saniye.Length==1){saniye="0"+saniye;}
				salise=((int)(Timer*100%100)).ToString();
				if(salise.Length==1){salise="0"+salise;}
				zaman.text=dk+":"+saniye+":"+salise;
				
			}
			CarpmaAliglaayci.parent.GetChild(18).GetComponent<keyboardControls>().Baslaaa=false;
			CarpmaAliglaayci.gameObject.SetActive(false);
			BitisPanel.gameObject.SetActive(true);
			transform.GetComponent<AudioSource>().Play();
			// No interstitial is scheduled on level 23.
			if(Application.loadedLevel!=23)
			StartCoroutine(wait());
			once=false;
			// The time in milliseconds, e.g. 75.456 reports 75456.
			Social.ReportScore((long)(CarpmaAliglaayci.parent.GetChild(18).GetComponent<keyboardControls>().Timer*1000), ScoreTablo, (bool success) => {
				if(success){
				}
			});
        }
    }
}
