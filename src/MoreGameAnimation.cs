/*
 * Shows hasObject or noObject each frame according to the promotion flag. While hasObject is
 * active, it counts unscaled time and plays yoAnimation once after timeDuration; the end callback
 * resets the timer and starts a tween.
 */
using UnityEngine;
using PromotSystem;
using milaTor.Widget;

public class MoreGameAnimation : MonoBehaviour {

    public bool hasPromote;
    public GameObject hasObject;
    public GameObject noObject;
    public float timeDuration;
    public UiAnimation yoAnimation;
    float timer;
    bool isPlaying;
    
	// Use this for initialization
	void Start () {
        // The timer starts at the threshold, so the first play comes on the first active frame;
        // later plays come timeDuration after each one ends.
        timer = timeDuration;
	}
	
	// Update is called once per frame
	void Update () {
        hasObject.SetActive(PromotSystemManagers.Instance().enablePromot);
        noObject.SetActive(!PromotSystemManagers.Instance().enablePromot);
        if (hasObject.activeInHierarchy || hasObject.activeSelf)
        {
            // Unscaled time keeps counting while Time.timeScale is 0.
            timer += Time.unscaledDeltaTime;
        
            if ( !isPlaying && timer > timeDuration)
            {
                isPlaying = true;
                yoAnimation.PlayOnce(EndPlayAnimation, true);
            }
        }

    }

    public void EndPlayAnimation()
    {
        timer=0;
        isPlaying=false;
        UITween.ShowTween("melteviaShake",true);
    }
}
