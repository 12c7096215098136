/*
 * Plays a staggered elastic pop on up to two transforms: each snaps to half its resting scale and
 * springs back over half a second.
 */
using DG.Tweening;
using milaTor.Widget;

using UnityEngine;

using Ease = DG.Tweening.Ease;

public class UnlockAnimate : MonoBehaviour
{
    public Transform[] list;
    private Vector3 s1, s2;
    public UITweenList tweenList;

    private void Start()
    {
        // Scales captured here are the resting sizes each pop returns to, so later pops stay
        // consistent.
        if (list.Length > 0) s1 = list[0].transform.localScale;
        if (list.Length > 1) s2 = list[1].transform.localScale;
    }

    public void shake()
    {
        if(tweenList!= null) tweenList.ShowTweens();
        // The second transform pops first, and the first follows 0.1 seconds later.
        Invoke("Play2", 0.0f);
        Invoke("Play1", 0.1f);
    }

    private void Play1()
    {
        if (list.Length > 0)
        {
            list[0].transform.localScale = s1 * 0.5f;
            list[0].DOScale(s1, 0.5f).SetEase(Ease.OutElastic);
        }
    }

    private void Play2()
    {
        if (list.Length > 1)
        {
            list[1].transform.localScale = s2 * 0.5f;
            list[1].DOScale(s2, 0.5f).SetEase(Ease.OutElastic);
        }
    }
}
