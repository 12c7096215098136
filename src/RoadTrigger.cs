using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Trigger volume over one road segment; its forward is the road direction (CarInput straightens
/// the car toward it, the helicopter flies along it). When the car comes in, the segment becomes
/// the current road and the save point; when the car has left every segment it is out of bounds.
/// Segments should overlap, so the car is always inside one while on the road.
/// </summary>
public class RoadTrigger : MonoBehaviour
{
    /// <summary>
    /// Where the car is put back after a reset; the segment itself when not set.
    /// </summary>
    public Transform savePoint;

    // The car's colliders inside, so the car's several colliders count as one entry.
    private List<Collider> carColliders = new List<Collider>();

    void OnTriggerEnter(Collider other)
    {
        if (InGame.single == null || !InGame.single.IsChildOfCar(other.transform))
        {
            return;
        }
        carColliders.Add(other);
        if (carColliders.Count > 1)
        {
            return;
        }
        InGame.single.AddNewRoadTrigger(this);
        InGame.single.ReduceOutSide();
        InGame.single.SetSavePoint(savePoint != null ? savePoint : transform);
    }

    void OnTriggerExit(Collider other)
    {
        if (InGame.single == null || !carColliders.Remove(other) || carColliders.Count > 0)
        {
            return;
        }
        InGame.single.RemoveRoadTrigger();
        if (InGame.single.roadTriggerCount > 0)
        {
            // Still on an overlapping segment, which becomes the current road again.
            foreach (RoadTrigger road in FindObjectsOfType<RoadTrigger>())
            {
                if (road.carColliders.Count > 0)
                {
                    InGame.single.nowRoadTrigger = road;
                }
            }
        }
        else if (InGame.single.gameState != InGame.GameState.Over)
        {
            InGame.single.AddOutSide();
        }
    }
}
