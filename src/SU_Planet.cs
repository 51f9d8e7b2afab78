/*
 * Spins this object every frame by planetRotation degrees per second around its local axes.
 */
using UnityEngine;

public class SU_Planet : MonoBehaviour
{
	public Vector3 planetRotation;

	private Transform _cacheTransform;

	private void Start()
	{
		_cacheTransform = transform;
	}

	private void Update()
	{
		if (_cacheTransform != null)
		{
			_cacheTransform.Rotate(planetRotation * Time.deltaTime);
		}
	}
}
