/*
 * Drives a two-wheeled vehicle from the Horizontal and Vertical input axes and keeps its visible
 * parts in step with the physics. FixedUpdate turns input into a front steer angle, equal motor
 * torque on both wheel colliders, and a matching turn of gidon. Update then places the wheel
 * meshes from each collider's world pose, re-places and spins them by raycasting to the ground,
 * and tilts the chassis from the body's angular velocity. Start must run first, because Lean reads
 * the Rigidbody that Start caches.
 */
using UnityEngine;

public class telviniaBike : MonoBehaviour
{
	public float maxTorque;

	public Transform gidon;

	public Transform centerOfMass;

	public Transform SteeringHandlebar;

	public Transform FrontWheelTransform;

	public WheelCollider FrontWheelCollider;

	public Transform RearWheelTransform;

	public WheelCollider RearWheelCollider;

	private Rigidbody m_rigidbody;

	/// <summary>
	/// Accumulated spin angle in degrees that grows each frame from the collider rpm and is never
	/// reset.
	/// </summary>
	private float frontWheelSpin;

	private float rearWheelSpin;

	public GameObject chassis;

	public float chassisVerticalLean = 4f;

	public float chassisHorizontalLean = 4f;

	private float horizontalLean;

	private float verticalLean;

	private float steer;

	private float acceleration;

	private float finalAngle;

	private void Start()
	{
		m_rigidbody = transform.GetComponent<Rigidbody>();
		// Needs a Rigidbody on this object and an assigned centerOfMass, and Lean overwrites this
		// value with a scaled position every frame.
		m_rigidbody.centerOfMass = centerOfMass.localPosition;
	}

	private void FixedUpdate()
	{
		steer = Input.GetAxis("Horizontal");
		acceleration = Input.GetAxis("Vertical");
		// The axis value lies in -1..1, so the angle is at most 30 degrees either way; steer 0.5
		// gives 15 degrees and sets gidon's local Y to -75.
		finalAngle = steer * 30f;
		FrontWheelCollider.steerAngle = finalAngle;
		gidon.localEulerAngles = new Vector3(gidon.localEulerAngles.x, finalAngle - 90f, gidon.localEulerAngles.z);
		// Both wheels get the same torque, which is negative when the axis is pulled back.
		FrontWheelCollider.motorTorque = maxTorque * acceleration;
		RearWheelCollider.motorTorque = maxTorque * acceleration;
	}

	private void UpdateMeshes()
	{
		Quaternion frontRotation;
		Vector3 frontPosition;
		Quaternion rearRotation;
		Vector3 rearPosition;
		RearWheelCollider.GetWorldPose(out rearPosition, out rearRotation);
		FrontWheelCollider.GetWorldPose(out frontPosition, out frontRotation);
		FrontWheelTransform.position = frontPosition;
		FrontWheelTransform.rotation = frontRotation;
		RearWheelTransform.position = rearPosition;
		RearWheelTransform.rotation = rearRotation;
	}

	private void Update()
	{
		// Order matters, because WheelAlign replaces the rotations UpdateMeshes just set. It also
		// replaces the positions, except when its ray hits the Bike layer, where the pose position
		// stays.
		UpdateMeshes();
		WheelAlign();
		Lean();
	}

	private void WheelAlign()
	{
		RaycastHit hitInfo;
		WheelHit hit;
		float frontTravel = 0f;
		float rearTravel = 0f;
		Vector3 frontCenter = FrontWheelCollider.transform.TransformPoint(FrontWheelCollider.center);
		FrontWheelCollider.GetGroundHit(out hit);
		// The ray reaches suspension travel plus radius, scaled by this object's Y scale; with 0.3
		// and 0.5 at scale 1 it reaches 0.8 units.
		if (Physics.Raycast(frontCenter, -FrontWheelCollider.transform.up, out hitInfo, (FrontWheelCollider.suspensionDistance + FrontWheelCollider.radius) * transform.localScale.y))
		{
			if (hitInfo.transform.gameObject.layer != LayerMask.NameToLayer("Bike"))
			{
				// Rests the wheel one scaled radius above the hit point, along the collider's up.
				FrontWheelTransform.transform.position = hitInfo.point + FrontWheelCollider.transform.up * FrontWheelCollider.radius * transform.localScale.y;
				Vector3 localHit = FrontWheelCollider.transform.InverseTransformPoint(hit.point);
				frontTravel = (-localHit.y - FrontWheelCollider.radius) / FrontWheelCollider.suspensionDistance;
			}
		}
		else
		{
			// With no ground in reach, the wheel hangs at full suspension extension.
			FrontWheelTransform.transform.position = frontCenter - FrontWheelCollider.transform.up * FrontWheelCollider.suspensionDistance * transform.localScale.y;
		}
		// Multiplying rpm by 6 gives degrees per second; at 100 rpm, a 0.02 s frame adds 12
		// degrees.
		frontWheelSpin += FrontWheelCollider.rpm * 6f * Time.deltaTime;
		FrontWheelTransform.transform.rotation = FrontWheelCollider.transform.rotation * Quaternion.Euler(frontWheelSpin, FrontWheelCollider.steerAngle, FrontWheelCollider.transform.rotation.z);
		Vector3 rearCenter = RearWheelCollider.transform.TransformPoint(RearWheelCollider.center);
		RearWheelCollider.GetGroundHit(out hit);
		if (Physics.Raycast(rearCenter, -RearWheelCollider.transform.up, out hitInfo, (RearWheelCollider.suspensionDistance + RearWheelCollider.radius) * transform.localScale.y))
		{
			if (hitInfo.transform.gameObject.layer != LayerMask.NameToLayer("Bike"))
			{
				RearWheelTransform.transform.position = hitInfo.point + RearWheelCollider.transform.up * RearWheelCollider.radius * transform.localScale.y;
				Vector3 localHit = RearWheelCollider.transform.InverseTransformPoint(hit.point);
				rearTravel = (-localHit.y - RearWheelCollider.radius) / RearWheelCollider.suspensionDistance;
			}
		}
		else
		{
			RearWheelTransform.transform.position = rearCenter - RearWheelCollider.transform.up * RearWheelCollider.suspensionDistance * transform.localScale.y;
		}
		rearWheelSpin += RearWheelCollider.rpm * 6f * Time.deltaTime;
		RearWheelTransform.transform.rotation = RearWheelCollider.transform.rotation * Quaternion.Euler(rearWheelSpin, RearWheelCollider.steerAngle, RearWheelCollider.transform.rotation.z);
		if (SteeringHandlebar)
		{
			// The handlebar follows the front steer angle with the same -90 degree offset used for
			// gidon.
			SteeringHandlebar.transform.rotation = FrontWheelCollider.transform.rotation * Quaternion.Euler(0f, FrontWheelCollider.steerAngle - 90f, FrontWheelCollider.transform.rotation.z);
		}
	}

	private void Lean()
	{
		// Pitch eases toward local X angular velocity times chassisVerticalLean at a rate of 5 per
		// second and is clamped to ±10 degrees.
		verticalLean = Mathf.Clamp(Mathf.Lerp(verticalLean, transform.InverseTransformDirection(m_rigidbody.angularVelocity).x * chassisVerticalLean, Time.deltaTime * 5f), -10f, 10f);
		// Reverses the roll sign while moving forward along local Z.
		float direction = transform.InverseTransformDirection(m_rigidbody.velocity).z > 0f ? -1f : 1f;
		horizontalLean = Mathf.Clamp(Mathf.Lerp(horizontalLean, transform.InverseTransformDirection(m_rigidbody.angularVelocity).y * direction * chassisHorizontalLean, Time.deltaTime * 3f), -50f, 50f);
		chassis.transform.localRotation = Quaternion.Euler(verticalLean, chassis.transform.localRotation.y + 90f + m_rigidbody.angularVelocity.z, horizontalLean);
		// Multiplies the center of mass by this object's scale on every frame; a local Y of -0.2
		// at scale 2 becomes -0.4.
		m_rigidbody.centerOfMass = new Vector3(centerOfMass.localPosition.x * transform.localScale.x, centerOfMass.localPosition.y * transform.localScale.y, centerOfMass.localPosition.z * transform.localScale.z);
	}
}
