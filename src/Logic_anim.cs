using UnityEngine;

/// <summary>
/// Once the bike has crashed, swaps the Driver for the ragdoll prefab ("adam3-") and shows the crash
/// panel; TelviniaTest.Spawn brings the Driver back, destroys "adam3-(Clone)" and clears
/// ragdollLaunched.
/// </summary>
public class Logic_anim : MonoBehaviour {
    public TelviniaTest bike;
    public GameObject ragdoll;
    public GameObject Driver;
    public Transform ReklamPan;
    public bool ragdollLaunched;

    void Update () {
        if (bike.crashed && !ragdollLaunched)
        {
            ragdollLaunched = true;
            Instantiate(ragdoll, Driver.transform.position, Driver.transform.rotation);
            Driver.SetActive(false);
            ReklamPan.gameObject.SetActive(true);
        }
    }
}
