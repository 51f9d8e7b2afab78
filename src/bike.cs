/*
 * Drives a physics bike from the keyboard every frame. A and D turn the front wheel and handlebar
 * joint targets and yaw the body with torque. W and S spin the rear and front wheel rigidbodies.
 * Body speed narrows the steering joint limit and widens the camera field of view. jointdeger
 * carries the current limit from frame to frame, and Update rebuilds the joint limit from it each
 * time.
 */
using UnityEngine;

public class bike : MonoBehaviour
{
    private Vector3 sttart;
    public float jointdeger;
    private Vector3 cam;

    public Transform OnTeker;
    public Transform OnTeker1;
    public Transform ArkaTeker;
    public float speed;
    public Transform Mesh;
    public Transform pedal;
    public Transform direksiyon;
    public Transform[] sollar;
    public Transform[] saglar;
    void Start()
    {
        // Start overrides any inspector value so the limit begins at its wide setting of 30.
        jointdeger = 30;
        sttart = Mesh.transform.localEulerAngles;
        // Raises the wheels' angular velocity cap above Unity's default so the applied torque can
        // spin them faster.
        ArkaTeker.GetComponent<Rigidbody>().maxAngularVelocity = 100;
        OnTeker1.GetComponent<Rigidbody>().maxAngularVelocity = 100;
    }
    private void FixedUpdate()
    {


    }
    // Update is called once per frame
    void Update()
    {
        SoftJointLimit sjl = new SoftJointLimit();
        sjl.limit = jointdeger;
        sjl.bounciness = 0;

        // Speed is scaled by 3.06 and compared with 25. Above that, the limit moves toward 3 at 15
        // per second, so going from 30 to 3 takes about 1.8 s.
        if (Mesh.GetComponent<Rigidbody>().velocity.magnitude * 3.06f > 25)
        {
            jointdeger = Mathf.MoveTowards(jointdeger, 3, 15 * Time.deltaTime);
            sjl.limit = jointdeger;
            this.OnTeker.GetComponent<ConfigurableJoint>().angularZLimit = sjl;
            this.direksiyon.GetComponent<ConfigurableJoint>().angularZLimit = sjl;
        }
        else
        {
            // Below the threshold the limit relaxes back toward 30 at the same rate.
            jointdeger = Mathf.MoveTowards(jointdeger, 30, 15 * Time.deltaTime);
            sjl.limit = jointdeger;
            this.OnTeker.GetComponent<ConfigurableJoint>().angularZLimit = sjl;
            this.direksiyon.GetComponent<ConfigurableJoint>().angularZLimit = sjl;
        }
        // The field of view eases toward 60 plus half the scaled speed. For example, speed 10
        // gives a target of 60 + 30.6 / 2 = 75.3.
        Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 60 + Mesh.GetComponent<Rigidbody>().velocity.magnitude * 3.06f / 2, 15 * Time.deltaTime);
        Debug.Log(Mesh.GetComponent<Rigidbody>().velocity.magnitude * 3.6f);

        ConfigurableJoint onTekerJoint = this.OnTeker.GetComponent<ConfigurableJoint>();
        ConfigurableJoint direksiyonJoint = this.direksiyon.GetComponent<ConfigurableJoint>();


        if (Input.GetKey(KeyCode.A))
        {
            // Slerping by deltaTime eases the joint targets toward a Z turn. Releasing the keys
            // recentres them at 15 times this rate.
            onTekerJoint.targetRotation = Quaternion.Slerp(onTekerJoint.targetRotation, new Quaternion(0, 0, 1, 1), Time.deltaTime);
            direksiyonJoint.targetRotation = Quaternion.Slerp(direksiyonJoint.targetRotation, new Quaternion(0, 0, 1, 1), Time.deltaTime);
            // Yaw torque applies only while the local Y angle is below 30 or at least 180. Between
            // 30 and 180, Y rotation is frozen so the body stops turning that way.
            if ( Mathf.Abs(Mesh.localEulerAngles.y) % 360 < 30 || Mathf.Abs(Mesh.localEulerAngles.y) % 360 >= 180 && Mathf.Abs(Mesh.localEulerAngles.y) % 360 <= 360)
            {
                Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // The torque scales with body speed, so a stationary bike gets no yaw.
                Mesh.GetComponent<Rigidbody>().AddRelativeTorque(0, 650000000 * Mesh.GetComponent<Rigidbody>().velocity.magnitude *Time.deltaTime, 0);

            }
            else
            { Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationY; }
        }
        else if (Input.GetKey(KeyCode.D))
        {
            onTekerJoint.targetRotation = Quaternion.Slerp(onTekerJoint.targetRotation, new Quaternion(0, 0, -1, 1), Time.deltaTime);
            direksiyonJoint.targetRotation = Quaternion.Slerp(direksiyonJoint.targetRotation, new Quaternion(0, 0, -1, 1), Time.deltaTime);
            // This mirrors the A branch. Torque applies for Y above 330 or from 0 to 180, and Y
            // rotation is frozen between 180 and 330.
            if (Mathf.Abs(Mesh.localEulerAngles.y) % 360 > 330 || Mathf.Abs(Mesh.localEulerAngles.y) % 360 >= 0 && Mathf.Abs(Mesh.localEulerAngles.y) % 360 <= 180)
            {
                Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                Mesh.GetComponent<Rigidbody>().AddRelativeTorque(0, -650000000 * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime, 0);
            }
            else
            { Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationY; }

        }
        else
        {
            onTekerJoint.targetRotation = Quaternion.Slerp(onTekerJoint.targetRotation, new Quaternion(0, 0, 0, 1), 15 * Time.deltaTime);
            direksiyonJoint.targetRotation = Quaternion.Slerp(direksiyonJoint.targetRotation, new Quaternion(0, 0, 0, 1), 15 * Time.deltaTime);
            // With no steering input, negative torque acts on Y between 10 and 180, and positive
            // torque between 190 and 350. Otherwise, near 0 or between 180 and 190, Y rotation is
            // frozen.
            if (Mathf.Abs(Mesh.localEulerAngles.y) % 360 < 180 && Mathf.Abs(Mesh.localEulerAngles.y) % 360 > 10)
            {
                Mesh.GetComponent<Rigidbody>().AddRelativeTorque(0, -55000000 * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime, 0);
                Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            }
            else if (Mathf.Abs(Mesh.localEulerAngles.y) % 360 > 190 && Mathf.Abs(Mesh.localEulerAngles.y) % 360 < 350)
            {
                Mesh.GetComponent<Rigidbody>().AddRelativeTorque(0, 55000000 * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime, 0);
                Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            }
            else
            { Mesh.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationY; }
        }
        // Both wheel bodies are spun about the rear wheel's up axis, and S reverses the torque.
        if (Input.GetKey(KeyCode.W))
        {

            ArkaTeker.GetComponent<Rigidbody>().AddTorque(speed *ArkaTeker.transform.up* Time.deltaTime, ForceMode.Force);
            OnTeker1.GetComponent<Rigidbody>().AddTorque(speed * ArkaTeker.transform.up * Time.deltaTime, ForceMode.Force);
        }
        else if (Input.GetKey(KeyCode.S))
        {
            ArkaTeker.GetComponent<Rigidbody>().AddTorque(-speed *ArkaTeker.transform.up* Time.deltaTime, ForceMode.Force);
            OnTeker1.GetComponent<Rigidbody>().AddTorque(-speed * ArkaTeker.transform.up * Time.deltaTime, ForceMode.Force);
        }
    }
}
