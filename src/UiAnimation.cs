using DG.Tweening;
using UnityEngine;

/// <summary>
/// A one-shot pop: the object grows to scale times its size and back, then the callback runs.
/// ignoreTimeScale keeps it playing while the game is paused.
/// </summary>
public class UiAnimation : MonoBehaviour
{
    public float scale = 1.2f;
    public float duration = 0.25f;

    bool hasRestScale;
    Vector3 restScale;

    public void PlayOnce(bool ignoreTimeScale)
    {
        PlayOnce(null, ignoreTimeScale);
    }

    public void PlayOnce(TweenCallback onDone, bool ignoreTimeScale)
    {
        if (!hasRestScale)
        {
            restScale = transform.localScale;
            hasRestScale = true;
        }
        transform.DOKill(false);
        transform.localScale = restScale;
        transform.DOScale(restScale * scale, duration).SetLoops(2, LoopType.Yoyo).SetUpdate(ignoreTimeScale).OnComplete(onDone);
    }
}
