/*
 * Loading screen that spins lun endlessly, one full turn every 2 seconds, while the scene named in
 * Main's sceneName loads asynchronously.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LoadingCtrl : MonoBehaviour {
	public Transform zi;
	public Transform lun;
	AsyncOperation async;
	// Use this for initialization
	void Start () 
	{
		lun.DOLocalRotate(new Vector3(0,0,-360),2,RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1,LoopType.Restart);
		StartCoroutine(loadScene() );
	}

	IEnumerator loadScene()  
	{    

		async = Application.LoadLevelAsync(Main.Sington().sceneName);  

		yield return async;  
	}  

}
