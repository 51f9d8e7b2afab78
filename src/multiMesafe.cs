/*
 * Each LateUpdate labels this player "1st" in green when it is nearer to Bitis than OtherPlayer,
 * else "2st" in red. Equal distances count as second.
 */
using UnityEngine.UI;
using UnityEngine;

public class multiMesafe : MonoBehaviour {
    public Transform OtherPlayer;
    public Transform Bitis;
    public Text te;
    // Use this for initialization
    void Start()
    {

    }
    void LateUpdate()
    {
        if (Vector3.Distance(transform.position, Bitis.transform.position) < Vector3.Distance(OtherPlayer.transform.position, Bitis.transform.position))
        {
            // The shown value is the straight-line gap between the players, truncated by the int
            // cast: a 15.7 gap shows "15.m".
            te.text = "1st :" + ((int)Vector3.Distance(transform.position, OtherPlayer.transform.position)).ToString() + ".m";
            te.color = Color.green;
        }
        else
        {
            te.text = "2st :" + ((int)Vector3.Distance(transform.position, OtherPlayer.transform.position)).ToString() + ".m";
            te.color = Color.red;
        }
    }
}
