using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// The car's four air stunts, whose names, nitro, time and score CarInput.LoadData writes. A stunt
/// turns the whole car once round one of its axes over the stunt's time (0 front flip, 1 back
/// flip, 2 roll left, 3 roll right: the swipe directions up, down, left, right). While airborne
/// the player may chain stunts, each started once the previous one has turned all the way.
/// On landing CarInput asks IsBadLand: landing in the middle of a turn is a bad landing (it
/// cancels and crashes); otherwise StuntOverNow pays every stunt of that jump through
/// InGame.DoFlyStunt, the n-th of them at level n.
/// The car transform is turned, not the "Body" child, whose rotation VehicleController rewrites
/// every frame for the body lean.
/// </summary>
public class StuntCtrl : MonoBehaviour
{
    public string stunt0;
    public string stunt1;
    public string stunt2;
    public string stunt3;

    public float addNos0;
    public float addNos1;
    public float addNos2;
    public float addNos3;

    public float stunt0Time;
    public float stunt1Time;
    public float stunt2Time;
    public float stunt3Time;

    public int score0;
    public int score1;
    public int score2;
    public int score3;

    /// <summary>
    /// Optional effect played when stunts are paid.
    /// </summary>
    public ParticleSystem stuntEffect;

    /// <summary>
    /// True from the first stunt of a jump until the landing pays or cancels it.
    /// </summary>
    public bool isStunting = false;

    private bool isTurning = false;
    private int nowStunt;
    private List<int> doneStunts = new List<int>();
    private VehicleController vehicle;

    private static readonly Vector3[] stuntTurns =
    {
        new Vector3(360, 0, 0), new Vector3(-360, 0, 0), new Vector3(0, 0, 360), new Vector3(0, 0, -360)
    };

    void Awake()
    {
        vehicle = GetComponent<VehicleController>();
    }

    /// <summary>
    /// Starts stunt i only while the car is in the air and not turning through another stunt.
    /// </summary>
    public void StartStunt(int i)
    {
        if (isTurning || vehicle.isGround)
        {
            return;
        }
        isStunting = true;
        isTurning = true;
        nowStunt = i;
        // Physics spin would add to the turn, so the car keeps only its flight path.
        if (!vehicle.Rigid.isKinematic)
        {
            vehicle.Rigid.angularVelocity = Vector3.zero;
        }
        transform.DOLocalRotate(stuntTurns[i], StuntTime(i), RotateMode.LocalAxisAdd).SetEase(Ease.InOutSine).SetId(this).OnComplete(TurnOver);
    }

    void TurnOver()
    {
        isTurning = false;
        doneStunts.Add(nowStunt);
    }

    /// <summary>
    /// True when the car lands before the current stunt has turned all the way.
    /// </summary>
    public bool IsBadLand()
    {
        return isTurning;
    }

    /// <summary>
    /// Stops the turn where it is and drops the jump's stunts unpaid; the crash that follows
    /// and the return to the save point put the car right again.
    /// </summary>
    public void CancelStunt()
    {
        DOTween.Kill(this);
        isTurning = false;
        isStunting = false;
        doneStunts.Clear();
    }

    /// <summary>
    /// Pays the stunts finished in this jump, in order, with level 1, 2, 3...; CarInput calls it
    /// on a landing that is not bad, so no turn is running.
    /// </summary>
    public void StuntOverNow()
    {
        for (int k = 0; k < doneStunts.Count; k++)
        {
            int i = doneStunts[k];
            InGame.single.DoFlyStunt(StuntScore(i), StuntNos(i), 1, StuntName(i), i, k + 1);
        }
        if (doneStunts.Count > 0)
        {
            ShowStuntEffect();
        }
        isStunting = false;
        doneStunts.Clear();
    }

    public void ShowStuntEffect()
    {
        if (stuntEffect != null)
        {
            stuntEffect.Play();
        }
    }

    string StuntName(int i)
    {
        return new string[] { stunt0, stunt1, stunt2, stunt3 }[i];
    }

    float StuntNos(int i)
    {
        return new float[] { addNos0, addNos1, addNos2, addNos3 }[i];
    }

    float StuntTime(int i)
    {
        return new float[] { stunt0Time, stunt1Time, stunt2Time, stunt3Time }[i];
    }

    int StuntScore(int i)
    {
        return new int[] { score0, score1, score2, score3 }[i];
    }
}
