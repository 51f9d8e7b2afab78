using UnityEngine.UI;
using UnityEngine;

public class izle : MonoBehaviour {

   public Transform izlenecek;

   
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Copies only the target's position each frame; rotation is not followed.
        transform.position = izlenecek.position;
	}
}
