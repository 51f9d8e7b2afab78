/*
 * Reloads the currently loaded scene by name whenever a collider tagged "Player" enters this
 * object's 2D trigger.
 */
using UnityEngine;
namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/2D/Restart")]
	public class CW_Demo_2D_Restarter : MonoBehaviour {


		void OnTriggerEnter2D(Collider2D other)
		{
			if(other.tag == "Player")
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
		}

	}
}
