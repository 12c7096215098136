using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The garage camera: for each garage state it moves to a view (a Transform whose position and
/// rotation it takes), the same for every car.
/// </summary>
public class GarageCamera : MonoBehaviour
{
    [Serializable]
    public class View
    {
        public GarageState state;
        public Transform pivot;
    }

    public List<View> views = new List<View>();
    public float tweenTime = 0.5f;

    string carKey = string.Empty;
    GarageState state = GarageState.Overview;

    /// <summary>Moves to the current state's view again when the car changed.</summary>
    public void SetCameraStates(string carKey)
    {
        if (this.carKey == carKey)
        {
            return;
        }
        this.carKey = carKey;
        TweenTo(state);
    }

    public void TweenTo(GarageState state)
    {
        this.state = state;
        View view = views.Find(v => v.state == state);
        if (view == null)
        {
            return;
        }
        transform.DOKill(false);
        transform.DOMove(view.pivot.position, tweenTime).SetEase(Ease.InOutSine);
        transform.DORotate(view.pivot.eulerAngles, tweenTime).SetEase(Ease.InOutSine);
    }
}
