/*
 * A helicopter prop that spins its rotor. Three seconds after start it flies to a point ahead of
 * and beside the car, measured along the current road trigger. It then hovers there and turns each
 * frame to face the car.
 */
using UnityEngine;
using DG.Tweening;

public class Helicopter : MonoBehaviour {


    public Transform screw;
    public int step = 0;
    public float height = 160;
    public float flyDsitance = 200;
    public float sideDistance = 10;

    void Start()
    {

        screw.DOLocalRotate(new Vector3(0, 360, 0), 0.3f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1).SetRelative();
        // If no road trigger is active at that moment, the flight is skipped and nothing calls it
        // again.
        Invoke("MoveToNewPosition", 3);
    }

    void MoveToNewPosition()
    {
        if (InGame.single.nowRoadTrigger == null)
        {
            return;
        }
        step = 0;
        Vector3 toPos = InGame.single.GetCarInput().transform.position + InGame.single.nowRoadTrigger.transform.forward * flyDsitance;
        transform.forward = (toPos - transform.position).normalized;
        // Tilts the body 20 degrees about its local x axis after aiming at the target.
        transform.Rotate(20, 0, 0);
        toPos = toPos + InGame.single.nowRoadTrigger.transform.right * sideDistance;
        toPos.y += height;
        // SetSpeedBased makes 50 a speed in units per second, not a duration.
        transform.DOMove(toPos, 50).SetSpeedBased().SetEase(Ease.OutSine).OnComplete(MoveOver);
    }

    void MoveOver()
    {
        transform.DOMoveY(1, 1).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo).SetRelative();
        step = 1;
    }

    void Update()
    {
        if (step == 1)
        {
            transform.LookAt(InGame.single.GetCarInput().transform);
            transform.SetRX(0);
            transform.SetRZ(0);
        }
    }
}
