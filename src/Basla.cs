using UnityEngine;

/// <summary>
/// The menu's level preview; singleSagsol sets Level, the zero-based index. A click loads that level's
/// scene, Level+1, when the level is open.
/// </summary>
public class Basla : MonoBehaviour {
    public int Level;

    void OnMouseDown()
    {
        // Index 0 is always open; the others once satinAl has saved "Level"+(Level+1) as 1.
        if (Level == 0 || PlayerPrefs.GetInt("Level" + (Level + 1)) == 1)
        {
            Application.LoadLevel(Level + 1);
        }
    }
}
