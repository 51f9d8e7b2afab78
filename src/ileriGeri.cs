using UnityEngine;

/// <summary>
/// Moves back and forth between basla and bitir at 100 units per second.
/// </summary>
public class ileriGeri : MonoBehaviour {
	//2 butun nokta
	
	//hareket hizi sabit

	public Transform basla;
	public Transform bitir;
    public bool İleri;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(İleri){
			transform.position =Vector3.MoveTowards(transform.position ,basla.position,100*Time.deltaTime);
		
			// Turns around within 0.2 units of basla; the bitir side needs an exact position
			// match.
			if(Vector3.Distance(transform.position,basla.position ) < 0.2f){
                İleri = false;
			}
		}
	else{
			transform.position =Vector3.MoveTowards(transform.position ,bitir.position,100*Time.deltaTime);
		
			if(transform.position == bitir.position){
                İleri = true;
				}
			}
	}
}
