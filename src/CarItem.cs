/*
 * A parked car body that the player's car can crash into. Each contact plays a hit sound and slows
 * the car. Once contact time adds up past destoryTime, the object shows its crushed body, flattens
 * its z scale, reports the break and starts the crash particles. Collision and trigger callbacks
 * both feed one counter of touching car colliders. After isbreak is set, Update stops running and
 * the collision callbacks return early.
 */
using UnityEngine;
using DG.Tweening;

public class CarItem : ToBreakItem
{
    public GameObject breakBody;
    public GameObject nomralBody;
    [GameDataEditor.ReadOnly]
    [SerializeField()]
    private int connectBody = 0;
    
    public float speed=10;
    /// <summary>
    /// Adds up only during contact and is never reset on exit, so separate touches count together
    /// toward destoryTime.
    /// </summary>
    public float nowDestoryTime = 0;
    public float destoryTime = 1.0f;
    public float zScaleTo = 7.723498f;
    public bool isbreak = false;

    public ParticleSystem crashParticleEffect;

    private void Start()
    {
        breakBody.GetComponent<Renderer>().enabled = false;
        nomralBody.GetComponent<Renderer>().enabled = true;
        
        if (crashParticleEffect != null)
        {
            crashParticleEffect.gameObject.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
        if (isbreak)
        {
            return;
        }
        if (connectBody > 0)
        {
            nowDestoryTime += Time.deltaTime;
            if(nowDestoryTime> destoryTime)
            {
                breakBody.GetComponent<Renderer>().enabled = true;
                nomralBody.GetComponent<Renderer>().enabled = false;
                LANVOZASound.Single().PlaySound("carbodyHit", transform.position, transform);
                isbreak = true;
                // A zero-duration tween, so the z scale jumps straight to zScaleTo.
                this.transform.DOScaleZ(zScaleTo, 0);
                InGame.single.DestroyItem(score, nosValue, point, breakInfo);

                if (crashParticleEffect != null)
                {
                    crashParticleEffect.gameObject.SetActive(true);
                    crashParticleEffect.Play();
                }
            }
        }
	}

   

    void OnCollisionEnter(Collision collision)
    {
        if (isbreak)
        {
            return;
        }
        OnEnter(collision.collider);
    }

    void OnCollisionExit(Collision collisionInfo)
    {
        if (isbreak)
        {
            return;
        }
        OnExit(collisionInfo.collider);
    }

    /// <summary>
    /// Unlike the collision callbacks, the trigger callbacks do not check isbreak. Trigger contact
    /// after the break still plays the sound and calls SubCarSpeed.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        OnEnter(collider);
    }

    void OnTriggerExit(Collider collider)
    {
        OnExit(collider);
    }

    void OnEnter(Collider collider)
    {
        if (InGame.single.IsChildOfCar(collider.transform))
        {
            connectBody += 1;
            LANVOZASound.Single().PlaySound("carbodyHit", transform.position, transform);
            InGame.single.SubCarSpeed(speed);

        }
    }

    void OnExit(Collider collider)
    {
        if(InGame.single.IsChildOfCar(collider.transform))
        {
            connectBody -= 1;
        }
    }
}
