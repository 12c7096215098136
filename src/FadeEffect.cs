/*
 * Shows a full-screen fade made from the "FadeCanvas" resource. Its Image goes from clear to
 * opaque over ftime, holds for keeptime, then clears over ftime; with ftime 0.5 and keeptime 0.2
 * the whole fade takes 1.2 s. DoFade chains StartFade, FadeOver and FadeOver2, and the
 * scene-change entry points chain StartFadeChangeScene, Change1 and FadeOver2. The static single
 * holds the live overlay, and while it exists every static entry point does nothing.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FadeEffect : MonoBehaviour {
	public Image fader;
	public GameObject mobj;
	public string mfun;
	public float ftime;
	public float keeptime;

    /// <summary>
    /// Unity's == reports a destroyed object as null, so once FadeOver2 destroys the overlay the
    /// next static call builds a new one.
    /// </summary>
    public static FadeEffect single;

    public string SceneName;
    /// <summary>
    /// BackLastScene swaps this value with the current scene: going from A to B stores A, and then
    /// going back loads A and stores B.
    /// </summary>
    public static string LastSceneName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Change1()
    {
        Application.LoadLevel(SceneName);
        fader.DOFade(0, ftime).SetEase(Ease.Linear).SetUpdate(true).OnComplete(FadeOver2).SetDelay(keeptime);
    }

    void FadeOver2()
    {
        if (mobj != null) mobj.SendMessage(mfun);
        // FadeOver2 is the end of both chains.
        Destroy(gameObject);
    }

	/// <summary>
	/// Fades back after keeptime, with or without a receiver; FadeOver2 sends the message if one
	/// was given.
	/// </summary>
	void FadeOver()
	{
		fader.DOFade(0,ftime).SetEase(Ease.Linear).SetUpdate(true).OnComplete(FadeOver2).SetDelay(keeptime);
	}

	public void StartFade()
	{
		fader.color = new Color(0,0,0,0);
		// SetUpdate(true) runs the tween on unscaled time, so it still advances when
		// Time.timeScale is 0.
		fader.DOFade(1,ftime).SetEase(Ease.Linear).SetUpdate(true).OnComplete(FadeOver);
	}

    public void StartFadeChangeScene()
    {
        fader.color = new Color(0, 0, 0, 0);
        fader.DOFade(1, ftime).SetEase(Ease.Linear).SetUpdate(true).OnComplete(Change1);
    }

    public static void DoFade(float ftime, GameObject messobj = null, string messfun = "", float keeptime=0)
	{
		if(single == null)
		{
			single = (Instantiate(Resources.Load("FadeCanvas")) as GameObject).GetComponent<FadeEffect>();
			single.ftime = ftime;
            single.keeptime = keeptime;
			single.mobj = messobj;
			single.mfun = messfun;
			single.StartFade();
		}
	}

    public static void BackLastScene(float ftime=0.5f, float keeptime = 0.2f)
    {
        if (single == null)
        {
            single = (Instantiate(Resources.Load("FadeCanvas")) as GameObject).GetComponent<FadeEffect>();

            // Keeps the overlay alive through the LoadLevel call in Change1, so the fade-out tween
            // can finish in the new scene.
            DontDestroyOnLoad(single);

            single.ftime = ftime;
            single.keeptime = keeptime;
            single.SceneName = LastSceneName;
            LastSceneName = Application.loadedLevelName;
            single.StartFadeChangeScene();
        }
    }

    public static void DoChangeScene(string sceneName="", float ftime=0.5f, float keeptime=0.2f)
    {
        if (single == null)
        {
            single = (Instantiate(Resources.Load("FadeCanvas")) as GameObject).GetComponent<FadeEffect>();

            DontDestroyOnLoad(single);
            single.ftime = ftime;
            single.keeptime = keeptime;
            single.SceneName = sceneName;
            LastSceneName = Application.loadedLevelName;
            single.StartFadeChangeScene();
        }
    }
}
