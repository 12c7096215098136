/*
 * A hovering prop with two spinning rotors that pays out in two ways: flying through its trigger
 * counts as a stunt, and striking its body breaks it apart. Start loads both reward sets from game
 * data under two fixed keys, then starts endless rotor spin and a bobbing tween. On a hit it
 * reports the break and removes its own Rigidbody. Each piece in bodylist then gets a new
 * Rigidbody thrown along the car's velocity, and all tweens are killed.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class FlyCircle : MonoBehaviour {

    public Transform lFly;
    public Transform rFly;

    public bool isUse;
    public float tnosValue = 1;
    public int tscore = 10;
    public int tpoint = 1;
    public float bnosValue = 1;
    public int bscore = 10;
    public int bpoint = 1;
    public string stuntInfo;
    public string breakInfo;
    public GameObject[] bodylist;
    private bool isBroken;
	// Use this for initialization
	void Start () {
        GameDataEditor.GDERoadPropsData date;
        // Both keys must be present in the game data, because date and sdate are read straight
        // after these calls.
        GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), "aerobat", out date);
        GameDataEditor.GDESpecialStuntData sdate;
        GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), "id553", out sdate);
        bscore = date.score;
        bnosValue = date.nosadd;
        bpoint = date.point;
        tscore = sdate.score;
        tnosValue = sdate.nosadd;
        tpoint = sdate.point;
        breakInfo = date.name;
        stuntInfo = sdate.name;
        // Adding 360 degrees on local y every 0.3 s, linear and looping forever, turns each rotor
        // at a steady rate.
        lFly.DOLocalRotate(new Vector3(0, 360, 0), 0.3f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1);
        rFly.DOLocalRotate(new Vector3(0, 360, 0), 0.3f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1);
       // SetRelative with a Yoyo loop moves it between its start height and 2 units above, taking
       // one second each way.
       transform.DOMoveY(2, 1).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo).SetRelative();
	}

    void OnCollisionEnter(Collision collision)
    {
        if (!isBroken && InGame.single.IsChildOfCar(collision.collider.transform))
        {
            LANVOZASound.Single().PlaySound("MetalHit", transform.position, transform);
            InGame.single.DestroyItem(bscore, bnosValue, bpoint, breakInfo);
            GameObject.Destroy(GetComponent<Rigidbody>());
            for(int i = 0; i < bodylist.Length; i++)
            {
                // The int Random.Range(10, 20) excludes 20, so each piece gets 10 to 19 extra
                // speed along the car's direction and whole-number spin values.
                bodylist[i].AddComponent<Rigidbody>();
                bodylist[i].GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
                bodylist[i].GetComponent<Rigidbody>().maxAngularVelocity = 100;
                bodylist[i].GetComponent<Rigidbody>().velocity = InGame.single.GetCarInput().GetComponent<Rigidbody>().velocity + InGame.single.GetCarInput().GetComponent<Rigidbody>().velocity.normalized * UnityEngine.Random.Range(10, 20);
                bodylist[i].GetComponent<Rigidbody>().angularVelocity = new Vector3(UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(10, 20));
            }
            // Stops a later trigger entry from also giving the stunt, and a later hit from paying again.
            isUse = true;
            isBroken = true;
            // Stops the rotor and bobbing tweens, so they no longer drive the loose pieces.
            lFly.DOKill();
            rFly.DOKill();
            transform.DOKill();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (isUse)
        {
            return;
        }
        if (InGame.single.IsChildOfCar(other.transform))
        {
            InGame.single.DoStunt(tscore, tnosValue, tpoint, stuntInfo);
            isUse = true;
        }
    }
}
