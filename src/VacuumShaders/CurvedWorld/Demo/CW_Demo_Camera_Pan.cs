/*
 * While the left mouse button is held, moves the object opposite to the mouse: horizontal motion
 * along its local right axis and vertical along its up vector in world space, both scaled by
 * moveSpeed.
 */
using UnityEngine;
namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/Camera Pan")]
	public class CW_Demo_Camera_Pan : MonoBehaviour {

		public float moveSpeed = 1;
	
		void Start () {
	
		}
	

		void Update () {
		
		
			if(Input.GetMouseButton(0))
			{
				transform.Translate (Vector3.right * -Input.GetAxis ("Mouse X")*moveSpeed);
				transform.Translate (transform.up * -Input.GetAxis ("Mouse Y")*moveSpeed, Space.World);
			}
			else if(Input.touchSupported &&  Input.touchCount == 1)
			{
				if (Input.touches[0].phase == TouchPhase.Moved) {
				}
			}
	
		}
	}
}
