/*
 * A breakable can: when any part of the car hits it, it slows the car once through ReduceCarSpeed
 * and reports the break with its score, nos and point values. It then swaps itself for a randomly
 * chosen replacement body, which is thrown ahead of the car.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class Can : ToBreakItem
{

    public GameObject[] changeBodys;
    public float minAngle = 10,maxAngle=20;
    public float minspeed = 20, maxspeed = 30;

    private void Start()
    {
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (InGame.single.IsChildOfCar(collision.collider.transform))
        {
            ReduceCarSpeed();
            InGame.single.DestroyItem(score, nosValue, point, breakInfo);
            // The int form of Random.Range excludes its upper bound, so the index runs from 0 to
            // Length-1 and any element of changeBodys can be picked.
            GameObject can=Instantiate(changeBodys[UnityEngine.Random.Range(0, changeBodys.Length)], transform.position, transform.rotation) as GameObject;
            Rigidbody rig = can.GetComponent<Rigidbody>();
            // The new piece keeps the car's velocity plus a random minspeed..maxspeed along the
            // car's direction. A car at 20 with a roll of 25 sends it off at 45.
            rig.velocity = InGame.single.GetCarInput().Rigid.velocity+ InGame.single.GetCarInput().Rigid.velocity.normalized*UnityEngine.Random.Range(minspeed,maxspeed);
            // Raises the Rigidbody spin cap so the random minAngle..maxAngle spin below is not
            // clipped.
            rig.maxAngularVelocity = 100.0f;
            rig.angularVelocity = new Vector3(UnityEngine.Random.Range(minAngle, maxAngle), UnityEngine.Random.Range(minAngle, maxAngle), UnityEngine.Random.Range(minAngle, maxAngle));
            LANVOZASound.Single().PlaySound("Hitcan", transform.position, InGame.single.GetCarInput().transform);
            GameObject.Destroy(this.gameObject);
        }
    }
}
