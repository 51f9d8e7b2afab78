/*
 * Each frame, eases the attached object toward one of four menu viewpoints, or back to its
 * starting pose. The first set flag wins, checked in the order singleplayer, multiplayer,
 * settings, shop. With no flag set, the object returns to where it stood at Start.
 */
using UnityEngine;

public class CameraMenu : MonoBehaviour {
    
    /// <summary>
    /// Captured once in Start, together with basrot; used as the target when no flag is set.
    /// </summary>
    private Vector3 start;
    private Quaternion basrot;
    public bool singleplayer;
    public bool multiplayer;
    public bool settings;
    public bool shop;
    public Transform SinglePos;
    public Transform MulitplayerPos;
    public Transform SettingsPos;
    public Transform ShopPos;

    public Transform SingleBak;
    public Transform MultiBak;
    public Transform SettingBak;
    public Transform ShopBak;
    /// <summary>
    /// Each frame the object closes the fraction Time.deltaTime * KameraHiz of the remaining gap.
    /// For example, 0.02 * 5 = 0.1 closes 10%, an easing that slows near the target. Lerp clamps
    /// the fraction to one, so larger products snap.
    /// </summary>
    public float KameraHiz;
    public float KameraRot;
	
	void Start () {
        start = transform.position;
        basrot = transform.rotation;
	}
	

	void Update () {
        if (singleplayer)
        {
            transform.position = Vector3.Lerp(transform.position, SinglePos.position, Time.deltaTime * KameraHiz);
            // The look direction is taken from the current position, so the target rotation shifts
            // while the object moves.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(SingleBak.transform.position - transform.position), Time.deltaTime * KameraRot);

        }else if (multiplayer)
        {
            transform.position = Vector3.Lerp(transform.position, MulitplayerPos.position, Time.deltaTime * KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(MultiBak.transform.position - transform.position), Time.deltaTime * KameraRot);
        }
        else if (settings)
        {
            transform.position = Vector3.Lerp(transform.position, SettingsPos.position, Time.deltaTime * KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(SettingBak.transform.position - transform.position), Time.deltaTime * KameraRot);
        }
        else if (shop)
        {
            transform.position = Vector3.Lerp(transform.position, ShopPos.position, Time.deltaTime * KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(ShopBak.transform.position - transform.position), Time.deltaTime * KameraRot);
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, start, Time.deltaTime * KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, basrot, Time.deltaTime * KameraRot);
        }
	}


}
