using UnityEngine.UI;
using UnityEngine;

public class noAds : MonoBehaviour {
    public Purchaser pub;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Starts the ad-removal purchase through Purchaser.
	/// </summary>
	void OnMouseDown()
    {
        pub.Buy10xp();

    }
}
