using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The garage camera: for each garage state it moves to a view (a Transform whose position and
/// rotation it takes). A view may be set for one car; a view with no car key serves every car.
/// </summary>
public class GarageCamera : MonoBehaviour
{
    [Serializable]
    public class View
    {
        public GarageState state;
        public string carKey = string.Empty;
        public Transform pivot;
    }

    public List<View> views = new List<View>();
    public float tweenTime = 0.5f;

    string carKey = string.Empty;
    GarageState state = GarageState.Overview;

    /// <summary>Takes the views of this car, moving to the current state's one if the car changed.</summary>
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
        Transform pivot = GetPivot(state);
        if (pivot == null)
        {
            return;
        }
        transform.DOKill(false);
        transform.DOMove(pivot.position, tweenTime).SetEase(Ease.InOutSine);
        transform.DORotate(pivot.eulerAngles, tweenTime).SetEase(Ease.InOutSine);
    }

    Transform GetPivot(GarageState state)
    {
        Transform anyCarPivot = null;
        for (int i = 0; i < views.Count; i++)
        {
            if (views[i].state != state)
            {
                continue;
            }
            if (views[i].carKey == carKey)
            {
                return views[i].pivot;
            }
            if (string.IsNullOrEmpty(views[i].carKey))
            {
                anyCarPivot = views[i].pivot;
            }
        }
        return anyCarPivot;
    }
}
