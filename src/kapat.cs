/*
 * Kapa hides Panel and box. When Geri is set, it also re-enables the root's gerisay component, as
 * heyzapp's closing steps do.
 */
using UnityEngine.UI;
using UnityEngine;

public class kapat : MonoBehaviour {
    public Transform Panel;
    public Transform box;
    public bool Geri;
	// Use this for initialization
	void Start () {
	
	}
    public void Kapa()
    {
        Panel.gameObject.SetActive(false);
        box.gameObject.SetActive(false);
        if (Geri)
        {
            transform.root.GetComponent<gerisay>().enabled = true;
        }
    }
}
