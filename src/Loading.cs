/*
 * LoadScene stores the target in loadName and switches to the loading scene through ChangeScene.
 * There, this component either starts an async load a second later and shows its progress, or
 * counts keepTime down and then calls FadeEffect.DoChangeScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    public static string loadName;
    /// <summary>
    /// This stays null until loadScene runs, which is why Update reads it only after isStart is
    /// set.
    /// </summary>
    private AsyncOperation async;
    private int progress;
    public float value;
    public float keepTime;
    public bool isAsync = true;
    private float totleTime;
    private bool isStart;
    public Text LoadingText;
    public Image LoadingImageProfession;
    public Image LoadingImageSchool;
    public GameObject bgGroupProfession;
    public GameObject bgGroupSchool;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        TimeManager.scale = 1;
        totleTime = keepTime;
        if (isAsync)
        {
            Invoke("StartLoadScene", 1);
        }
    }

    void StartLoadScene()
    {
        isStart = true;
        // StartCoroutine runs loadScene up to its first yield at once, so async is assigned before
        // the next Update reads it.
        StartCoroutine(loadScene());
    }

    IEnumerator loadScene()
    {
        async = Application.LoadLevelAsync(loadName);
        yield return async;
    }

    void OnGUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isAsync)
        {
            if (isStart)
            {
                progress = (int)(async.progress * 100);
                value = async.progress;
                if(LoadingText != null)
                {
                    LoadingText.text = progress + "%";
                }
                // LoadingImageProfession must be assigned in async mode; LoadingText and
                // LoadingImageSchool are optional.
                LoadingImageProfession.fillAmount = async.progress;
                if (LoadingImageSchool != null)
                {
                    LoadingImageSchool.fillAmount = async.progress;
                }
            }
        }
        else
        {
            if (keepTime <= 0)
            {
                // This runs on every frame after the countdown, but FadeEffect ignores calls while
                // its overlay exists.
                FadeEffect.DoChangeScene(loadName, 0.5f, 0.2f);
            }
            else
            {
                keepTime -= Time.deltaTime;
                // With totleTime 2 and 1.5 s left, value is 1 - 1.5 / 2 = 0.25, so the text shows
                // "25%".
                value = 1 - keepTime / totleTime;
                LoadingText.text = (int)(value * 100) + "%";
            }
        }
    }

    public static void LoadScene(string sceneName, string loadingScene)
    {
        loadName = sceneName;
        ChangeScene.StartChange(loadingScene, 2);
    }

    public static void LoadIngameScene()
    {
        TimeManager.scale = 1;
		var sceneName = Main.Sington ().sceneName;
        LoadScene(sceneName, "Loading");
    }
}
