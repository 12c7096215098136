using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The big centred message ("Finish", "Time's up", "Out Of Bounds", "Stunt Failure"). After the
/// delay it flashes in its colour the given number of times, then hides. It runs on unscaled time,
/// so a message is not left standing when the results freeze the time scale. A new message
/// replaces the one showing.
/// </summary>
public class BigInfoBar : MonoBehaviour
{
    public Text text;
    /// <summary>
    /// Seconds of each fade in and each fade out: 4 flashes take 2 s.
    /// </summary>
    public float flashTime = 0.25f;

    public void ShowInfo(string info, int loops, Color color, float delay)
    {
        text.DOKill();
        text.text = info;
        text.color = new Color(color.r, color.g, color.b, 0);
        text.enabled = true;
        // Each flash is a fade in and a fade out, so the yoyo ends transparent.
        text.DOFade(1, flashTime).SetLoops(loops * 2, LoopType.Yoyo).SetDelay(delay).SetUpdate(true).OnComplete(Hide);
    }

    void Hide()
    {
        text.enabled = false;
    }
}
