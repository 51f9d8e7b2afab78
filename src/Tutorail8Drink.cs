/*
 * Each frame checks whether Tutorial8 is active; the first time it is, waits two seconds, then
 * hides every Kapanacaklar object and disables the Image on each KapanacakResimler entry.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Tutorail8Drink : MonoBehaviour
{
	public GameObject Tutorial8;

	public Transform[] Kapanacaklar;

	public Transform[] KapanacakResimler;

	public bool Slow;

	public bool once = true;

	private void Update()
	{
		if (Tutorial8.activeSelf && once)
		{
			// Cleared before the coroutine starts so later frames while Tutorial8 stays active
			// don't start it again.
			once = false;
			StartCoroutine(PopUp());
		}
	}

	private IEnumerator PopUp()
	{
		yield return new WaitForSeconds(2f);
		for (int i = 0; i < Kapanacaklar.Length; i++)
		{
			Kapanacaklar[i].gameObject.SetActive(false);
		}
		for (int j = 0; j < KapanacakResimler.Length; j++)
		{
			KapanacakResimler[j].GetComponent<Image>().enabled = false;
		}
	}

	public void Ac()
	{
		// Only sets the flag; nothing in this class reads Slow.
		Slow = true;
	}
}
