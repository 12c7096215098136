/*
 * A trigger that lines the car up. When the car first enters while driving forward and roughly
 * facing the trigger's forward, it snaps the car onto the trigger's centre line and heading.
 * triggerInItems tracks the car colliders inside, so the snap happens only when the count goes
 * from zero to one. After a snap, a DOTween delayed call keeps the car's isForceStraight flag on
 * for half a second.
 */
using UnityEngine;
using DG.Tweening;



public class FixPosition : MonoBehaviour
{

    public float minSpeed = 4;

    public System.Collections.Generic.List<Collider> triggerInItems = new System.Collections.Generic.List<Collider>();

    // Use this for initialization
    void Start()
    {

    }

    public void FixToTargetPosition()
    {
        CarInput car = InGame.single.GetCarInput();
        // Skips the snap when the car is slower than minSpeed or moving backward.
        if(car.Rigid.velocity.magnitude<minSpeed || car.carControl.velocityForwardSign<0)
        {
            return;
        }

       // Works in trigger space and zeroes x. This moves the car sideways onto the centre line but
       // keeps its distance along the trigger.
       Vector3 vec= transform.InverseTransformPoint(car.transform.position);
        vec.x = 0;
        vec = transform.TransformPoint(vec);
        car.transform.position = vec;
        car.transform.rotation = Quaternion.Euler(car.transform.eulerAngles.x, transform.eulerAngles.y, car.transform.eulerAngles.z);
        car.carControl.steering = 0;
        
        // Keeps only the spin about the car's local x axis, dropping yaw and roll.
        Vector3 tempangle = car.transform.InverseTransformVector(car.Rigid.angularVelocity);
        tempangle.y = 0;
        tempangle.z = 0;
        car.Rigid.angularVelocity = car.transform.TransformVector(tempangle);


        // Zeroing local x removes sideways drift but keeps forward and vertical speed.
        Vector3 tempv = car.transform.InverseTransformVector(car.Rigid.velocity);
        tempv.x = 0;
        car.Rigid.velocity = car.transform.TransformVector(tempv);
        car.isForceStraight = true;
        // Killing by id first means a new snap restarts the 0.5 s timer, so an earlier call cannot
        // clear the flag early.
        DOTween.Kill("isForceStraight");
        DOVirtual.DelayedCall(0.5f, () => { car.isForceStraight = false; }).SetId("isForceStraight");
   }

    void OnTriggerEnter(Collider other)
    {
        if (!InGame.single.IsChildOfCar(other.transform))
        {
            return;
        }
        triggerInItems.Add(other);
        // An angle under 90 degrees means the car points the same general way as the trigger.
        if (triggerInItems.Count == 1 && InGame.single.GetCarInput().carControl.velocityForwardSign==1 && Vector3.Angle(transform.forward, InGame.single.GetCarInput().transform.forward) < 90)
        {
            FixToTargetPosition();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (!InGame.single.IsChildOfCar(other.transform))
        {
            return;
        }
        triggerInItems.Remove(other);
    }

}
