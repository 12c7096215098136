/*
 * Pulses the Y scale to 0.3 and back endlessly, 0.1 s each way.
 */
using UnityEngine;
using DG.Tweening;

public class FireTween : MonoBehaviour
{
    void Start()
    {
        transform.DOScaleY(0.3f, 0.1f).SetEase(Ease.InOutExpo).SetLoops(-1, LoopType.Yoyo);
    }
}
