/*
 * A tyre prop. On its first car hit it either reports itself and slows the car, or, when isInGroup
 * is set, passes the hit to the ItemGroups on its parent. Either way it is then thrown along the
 * car's velocity with random spin.
 */
using UnityEngine;
using System;

public class Tyre : ToBreakItem {
    public bool isInGroup=false;
    private ItemGroups groupParent;
    public string sound = "TypeHit";
    void Start()
    {
        if (isInGroup)
        {
            // Only set when isInGroup is true, so a grouped tyre needs ItemGroups on its parent.
            groupParent=transform.parent.GetComponent<ItemGroups>();
        }
    }


    void OnCollisionEnter(Collision collision)
    {
        if (isHit)
        {
            return;
        }

        if (InGame.single.IsChildOfCar(collision.collider.transform))
        {
            if(!isInGroup){
                InGame.single.DestroyItem(score, nosValue, point, breakInfo);
                ReduceCarSpeed();
            }else{
                groupParent.Break();
            }
            isHit = true;
            // Extra speed is a float from 10 to 20 along the car's direction. The spin below uses
            // the int Random.Range, so it gives 10 to 19.
            GetComponent<Rigidbody>().velocity = InGame.single.GetCarInput().Rigid.velocity + InGame.single.GetCarInput().Rigid.velocity.normalized * UnityEngine.Random.Range(10.0f, 20.0f);
            GetComponent<Rigidbody>().maxAngularVelocity = 100;
            GetComponent<Rigidbody>().angularVelocity = new Vector3(UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(10, 20));
            LANVOZASound.Single().PlaySound(sound, transform.position, InGame.single.GetCarInput().transform);
            GetComponent<Rigidbody>().mass = 1;
        }
    }
}
