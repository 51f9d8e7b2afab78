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

	private Rigidbody m_rigitbody;

	private float RotationValue1;

	private float RotationValue2;

	public GameObject chassis;

	public float chassisVerticalLean = 4f;

	public float chassisHorizontalLean = 4f;

	private float horizontalLean;

	private float verticalLean;

	private float steer;

	private float acceleration;

	private float finalAngel;

	private void Start()
	{
		m_rigitbody = base.transform.GetComponent<Rigidbody>();
		m_rigitbody.centerOfMass = centerOfMass.localPosition;
	}

	private void FixedUpdate()
	{
		steer = Input.GetAxis("Horizontal");
		acceleration = Input.GetAxis("Vertical");
		// The Horizontal axis runs from -1 to 1, so the steer angle stays within ±30 degrees.
		finalAngel = steer * 30f;
		FrontWheelCollider.steerAngle = finalAngel;
		// The -90 offset means the handlebar mesh sits at a local yaw of -90 when the steering is
		// centred.
		gidon.localEulerAngles = new Vector3(gidon.localEulerAngles.x, finalAngel - 90f, gidon.localEulerAngles.z);
		FrontWheelCollider.motorTorque = maxTorque * acceleration;
		RearWheelCollider.motorTorque = maxTorque * acceleration;
	}

	private void UpdateMeshes()
	{
		Quaternion rotation = default(Quaternion);
		Vector3 position = default(Vector3);
		Quaternion rotation2 = default(Quaternion);
		Vector3 position2 = default(Vector3);
		RearWheelCollider.GetWorldPose(out position2, out rotation2);
		FrontWheelCollider.GetWorldPose(out position, out rotation);
		FrontWheelTransform.position = position;
		FrontWheelTransform.rotation = rotation;
		RearWheelTransform.position = position2;
		RearWheelTransform.rotation = rotation2;
	}

	private void Update()
	{
		// WheelAlign runs after UpdateMeshes and overwrites the wheel poses it set, so
		// WheelAlign's placement is the one that shows.
		UpdateMeshes();
		WheelAlign();
		Lean();
	}

	private void WheelAlign()
	{
		RaycastHit hitInfo = default(RaycastHit);
		WheelHit hit = default(WheelHit);
		float num = 0f;
		float num2 = 0f;
		Vector3 vector = FrontWheelCollider.transform.TransformPoint(FrontWheelCollider.center);
		FrontWheelCollider.GetGroundHit(out hit);
		Vector3 origin = vector;
		Vector3 down = -FrontWheelCollider.transform.up;
		float maxDistance = FrontWheelCollider.suspensionDistance + FrontWheelCollider.radius;
		Vector3 localScale = base.transform.localScale;
		// Ray length is scaled by localScale.y so it keeps matching the wheel's reach on a scaled
		// bike. For example, 0.3 suspension plus 0.4 radius at scale 2 gives 1.4.
		if (Physics.Raycast(origin, down, out hitInfo, maxDistance * localScale.y))
		{
			// Hits on the bike's own layer are ignored. In that case the wheel keeps the pose from
			// UpdateMeshes.
			if (hitInfo.transform.gameObject.layer != LayerMask.NameToLayer("Bike"))
			{
				Transform transform = FrontWheelTransform.transform;
				Vector3 point = hitInfo.point;
				Vector3 vector2 = FrontWheelCollider.transform.up * FrontWheelCollider.radius;
				localScale = base.transform.localScale;
				transform.position = point + vector2 * localScale.y;
				Vector3 vector3 = FrontWheelCollider.transform.InverseTransformPoint(hit.point);
				num = (0f - vector3.y - FrontWheelCollider.radius) / FrontWheelCollider.suspensionDistance;
			}
		}
		else
		{
			// With no ground in reach, the wheel hangs at full suspension travel below its
			// collider centre.
			Transform transform2 = FrontWheelTransform.transform;
			Vector3 a = vector;
			Vector3 vector4 = FrontWheelCollider.transform.up * FrontWheelCollider.suspensionDistance;
			localScale = base.transform.localScale;
			transform2.position = a - vector4 * localScale.y;
		}
		// rpm times 6 turns revolutions per minute into degrees per second (360 / 60). For
		// example, 100 rpm over a 0.02 s frame adds 12 degrees of spin.
		RotationValue1 += FrontWheelCollider.rpm * 6f * Time.deltaTime;
		FrontWheelTransform.transform.rotation = FrontWheelCollider.transform.rotation * Quaternion.Euler(RotationValue1, FrontWheelCollider.steerAngle, FrontWheelCollider.transform.rotation.z);
		Vector3 origin2 = RearWheelCollider.transform.TransformPoint(RearWheelCollider.center);
		RearWheelCollider.GetGroundHit(out hit);
		if (Physics.Raycast(origin2, -RearWheelCollider.transform.up, out hitInfo, (RearWheelCollider.suspensionDistance + RearWheelCollider.radius) * base.transform.localScale.y))
		{
			if (hitInfo.transform.gameObject.layer != LayerMask.NameToLayer("Bike"))
			{
				RearWheelTransform.transform.position = hitInfo.point + RearWheelCollider.transform.up * RearWheelCollider.radius * base.transform.localScale.y;
				Vector3 vector5 = RearWheelCollider.transform.InverseTransformPoint(hit.point);
				num2 = (0f - vector5.y - RearWheelCollider.radius) / RearWheelCollider.suspensionDistance;
			}
		}
		else
		{
			RearWheelTransform.transform.position = origin2 - RearWheelCollider.transform.up * RearWheelCollider.suspensionDistance * base.transform.localScale.y;
		}
		RotationValue2 += RearWheelCollider.rpm * 6f * Time.deltaTime;
		RearWheelTransform.transform.rotation = RearWheelCollider.transform.rotation * Quaternion.Euler(RotationValue2, RearWheelCollider.steerAngle, RearWheelCollider.transform.rotation.z);
		if (SteeringHandlebar)
		{
			SteeringHandlebar.transform.rotation = FrontWheelCollider.transform.rotation * Quaternion.Euler(0f, FrontWheelCollider.steerAngle - 90f, FrontWheelCollider.transform.rotation.z);
		}
	}

	private void Lean()
	{
		verticalLean = Mathf.Clamp(Mathf.Lerp(verticalLean, base.transform.InverseTransformDirection(m_rigitbody.angularVelocity).x * chassisVerticalLean, Time.deltaTime * 5f), -10f, 10f);
		// The sign flips with the direction of travel, so the lean matches the turn both forward
		// and in reverse.
		float direction = (base.transform.InverseTransformDirection(m_rigitbody.velocity).z > 0f) ? (-1f) : 1f;
		horizontalLean = Mathf.Clamp(Mathf.Lerp(horizontalLean, base.transform.InverseTransformDirection(m_rigitbody.angularVelocity).y * direction * chassisHorizontalLean, Time.deltaTime * 3f), -50f, 50f);
		Quaternion localRotation = Quaternion.Euler(verticalLean, chassis.transform.localRotation.y + 90f + m_rigitbody.angularVelocity.z, horizontalLean);
		chassis.transform.localRotation = localRotation;
		// This is recomputed every frame so the centre of mass follows the bike's current scale.
		m_rigitbody.centerOfMass = new Vector3(centerOfMass.localPosition.x * base.transform.localScale.x, centerOfMass.localPosition.y * base.transform.localScale.y, centerOfMass.localPosition.z * base.transform.localScale.z);
	}
}
