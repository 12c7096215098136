/*
 * A collectible star that bobs and spins. On first car contact it counts a star, adds its score,
 * plays a sound, spawns a particle effect and destroys itself.
 */
using UnityEngine;
using DG.Tweening;
public class Star : MonoBehaviour
{
    public int score = 0;
    public float delay;
    public ParticleSystem par;
    public bool isUse;
	// Use this for initialization
    static GameDataEditor.GDERoadPropsData starData = null;

	void Start ()
    {
        if (GDEDataExtensions.IsNullOrEmpty(starData))
        {
            starData = GDEDataExtensions.TryGetCustom<GameDataEditor.GDERoadPropsData>("star");
        }

        // When the lookup gives null, the inspector score is kept.
        if(starData!=null){
        score = starData.score;
        }
        transform.DOMoveY(0.5f, 0.5f).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo).SetRelative();
        // SetDelay lets each star start its spin at a different time.
        transform.DORotate(new Vector3(360, 0, 0), 1, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1).SetDelay(delay);
	}
	
    void OnTriggerEnter(Collider other)
    {
        if (isUse)
        {
            return;
        }
        if (InGame.single.IsChildOfCar(other.transform))
        {
            isUse = true;
            InGame.single.AddStar();
            InGame.single.ChangeScore(score);
            LANVOZASound.Single().Play2DSound("EatStar");
            Instantiate(par, transform.position, transform.rotation);
            
            GameObject.Destroy(this.gameObject);
        }
    }
}
