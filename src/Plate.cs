/*
 * A breakable plate made of child Rigidbody shards that shatters when the car enters its trigger.
 * BreakBody reports the break, removes the parent Rigidbody, frees each shard and throws it along
 * the car's velocity with random spin. It then turns off the parent's colliders and slows the car
 * once. isBreak keeps it to a single shatter.
 */
using UnityEngine;
using DG.Tweening;
public class Plate : ToBreakItem
{
    public Rigidbody[] bodys;
    public bool isBreak = false;

    /// <summary>
    /// 破坏脆片最大的旋转速度
    /// </summary>
    [Header("破坏脆片最大的旋转速度")]
    public float maxAngleSpeed = 50;

    /// <summary>
    /// 破坏脆片飞出去的最大速度
    /// </summary>
    [Header("破坏脆片飞出去的最大速度")]
    public float maxSpeed = 30;
    public string sound = "MetalHit";
    void Start()
    {
        // Collected once at start. Each entry needs a Collider, since BreakBody turns it on.
        bodys = transform.GetComponentsInChildren<Rigidbody>();
        GetComponent<Rigidbody>().Sleep();
    }

    private void BreakBody()
    {
        isBreak = true;
        if (gameObject.GetComponent<SwiftShadow>())
        {
            gameObject.GetComponent<SwiftShadow>().enabled = false;
        }
        InGame.single.DestroyItem(score, nosValue, point, breakInfo);
        GameObject.Destroy(GetComponent<Rigidbody>());
        LANVOZASound.Single().PlaySound(sound, transform.position, transform);
        for (int i = 0; i < bodys.Length; i++)
        {
          bodys[i].isKinematic = false;
            bodys[i].GetComponent<Collider>().enabled = true;
            bodys[i].maxAngularVelocity = 100;
            // Adds a random 10 to maxSpeed along the car's direction. With maxSpeed 30 and a car
            // at 15, a shard leaves at 25 to 45.
            bodys[i].velocity = InGame.single.GetCarInput().GetComponent<Rigidbody>().velocity + InGame.single.GetCarInput().GetComponent<Rigidbody>().velocity.normalized * UnityEngine.Random.Range(10.0f, maxSpeed);
            bodys[i].angularVelocity = new Vector3(UnityEngine.Random.Range(10.0f, maxAngleSpeed), UnityEngine.Random.Range(10.0f, maxAngleSpeed), UnityEngine.Random.Range(10.0f, maxAngleSpeed));
        }
        // Turning off every collider on the parent stops it from blocking the car or firing the
        // trigger again.
        Collider[] com = GetComponents<Collider>();
        for(int i = 0; i < com.Length; i++)
        {
            com[i].enabled = false;
        }
        ReduceCarSpeed();
    }

    void OnTriggerEnter(Collider other)
    {
        if (isBreak)
        {
            return;
        }
        if (InGame.single.IsChildOfCar(other.transform))
        {
            BreakBody();
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        
    }
}
