/*
 * Exposes a chunk controller through the static get field and reports lastChunk's position. The
 * field is reassigned on every Start and Update, so the latest instance to run wins.
 */
using UnityEngine;
namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/Classic Runner/Chunk Controller")]
	public class CW_Demo_ClassicRunner_ChunkController : MonoBehaviour {

		public Transform lastChunk;
		public static CW_Demo_ClassicRunner_ChunkController get;

		void Start () {
			get = this;
		}


		void Update () {
			get = this;
		}

		public Vector3 GetLastChunkPosition()
		{
			return lastChunk.position;
		}
	}
}
