using UnityEngine;

public class ComNoktasi : MonoBehaviour {

    public Transform Com;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // This runs every frame, so moving Com at runtime shifts the centre of mass. localPosition
        // only matches the body's own space when Com is a direct child of this object.
        this.GetComponent<Rigidbody>().centerOfMass = Com.localPosition;
    }
}
