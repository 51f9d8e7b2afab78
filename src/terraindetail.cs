using UnityEngine;

/// <summary>
/// Applies the saved "quality" to the Terrain on this object; the quality buttons call Start again
/// after saving a new level.
/// </summary>
public class terraindetail : MonoBehaviour {
    // Detail distance per quality level: low, normal, high.
    public float[] detailDistance;

    public void Start () {
        GetComponent<Terrain>().detailObjectDistance = detailDistance[PlayerPrefs.GetInt("quality")];
    }
}
