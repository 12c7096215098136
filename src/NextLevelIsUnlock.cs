/*
 * Hides this object on start when the level after the user's current level is missing or already
 * unlocked.
 */
using UnityEngine;

public class NextLevelIsUnlock : MonoBehaviour
{
    void Start()
    {
        CheckShow();
    }

    public void CheckShow()
    {
        var nextLevel = Main.GetLevelData(Main.Sington().GetUserData().nowlevel + 1);
        if (nextLevel.IsNullOrEmpty() || nextLevel.isunlock)
        {
            gameObject.SetActive(false);
        }
    }
}
