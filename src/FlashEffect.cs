/*
 * Blinks every Renderer under this object by toggling enabled. StartFlash cancels pending calls,
 * shows the renderers and schedules ChangeToHit, which hides them and schedules ChangeToShow; each
 * show decrements the counter and repeats until flashTime cycles end. With flashTime 8 and
 * flashRate 0.1 a flash lasts 1.6 s. StopFlash cancels both and leaves renderers visible.
 */
using UnityEngine;

public class FlashEffect : MonoBehaviour
{
    [Header("闪烁次数:")]
    public int flashTime = 8;
    [Header("闪烁时间隔:")]
    public float flashRate = 0.1f;
    /// <summary>
    /// Collected once in Awake, so renderers added later are not blinked.
    /// </summary>
    Renderer[] renders;

    int flashTimes = 0;
    void Awake()
    {
        renders = transform.GetComponentsInChildren<Renderer>();
    }

    void SetRender(bool isShow)
    {
        for (int i = 0; i < renders.Length; i++)
        {
            var renderer = renders[i];
            renderer.enabled = isShow;
        }
    }

    public void StartFlash()
    {
        CancelInvoke("ChangeToHit");
        CancelInvoke("ChangeToShow");
        SetRender(true);
        Invoke("ChangeToHit", flashRate);
        flashTimes = flashTime;
    }

    public void StopFlash()
    {
        CancelInvoke("ChangeToHit");
        CancelInvoke("ChangeToShow");
        SetRender(true);
    }

    void ChangeToShow()
    {
        SetRender(true);
        flashTimes--;
        if (flashTimes > 0)
        {
            Invoke("ChangeToHit", flashRate);
        }

    }

    void ChangeToHit()
    {
        Invoke("ChangeToShow", flashRate);
        SetRender(false);

    }

}
