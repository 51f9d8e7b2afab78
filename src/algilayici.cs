using UnityEngine;

/// <summary>
/// The rider's crash sensor: anything it touches sets z of the bike's test scale to 1, which
/// TelviniaTest reads as a crash.
/// </summary>
public class algilayici : MonoBehaviour {
    public Transform test;

    void OnTriggerEnter()
    {
        test.localScale = new Vector3(test.localScale.x, test.localScale.y, 1);
    }
}
