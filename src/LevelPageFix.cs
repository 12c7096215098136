/*
 * Builds the paged level list. LoadLevel clones a template bar for each level record, loads and
 * hides it, then SetPage shows the current page's four bars at fixed slots. Right and Left change
 * page, and ShowPage animates the new four bars in from above or below while the old four slide
 * out and are deactivated. DealUI toggles the arrow buttons at the ends and sets the page label.
 * Its delay, counted down in Update, blocks paging for a second after some page changes. A level
 * gets a reward-ad unlock option when it is locked and the level before it is unlocked.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using GameDataEditor;
using DG.Tweening;
using milaTor.Widget;
using UnityEngine.UI;

public class LevelPageFix : MonoBehaviour,IPointerUpHandler,IPointerDownHandler
{
	public RectTransform page;
	public int maxPage;
	public int nowpage;
	public GameObject levelBarCopy;
	public List<RectTransform> levelList;
	public Text pagetext;
	bool isMove;
	/// <summary>
	/// Seconds left during which Right and Left are ignored; DealUI sets it to 1 and Update reduces
	/// it each frame.
	/// </summary>
	float delay;
	// Use this for initialization
	void Start ()
	{
		LoadLevel();
	}

	public void LoadLevel()
	{
		Main.Sington().ChangeCoin(0);
		List<string> levelKeys;
		GDEDataManager.GetAllDataKeysBySchema("LevelData", out levelKeys);
		int level_page_sum=Mathf.CeilToInt(levelKeys.Count/4);
		// Starts on the page holding Main's current level; with four per page, level 5 gives
		// (5-1)/4 = page 1.
		nowpage=(Main.Sington().nowLevel-1)/4;
		maxPage=level_page_sum-1;
		// Carries the previous record's unlock state into the next iteration, so the first level
		// never gets the ad option.
		bool previousUnlocked = false;

		for(int i=0;i<levelKeys.Count;i++)
		{
			GDELevelDataData levelData;
			Main.Sington().GetGameDate().TryGetCustom(levelKeys[i],out levelData);


			GameObject levelBarClone=GameObject.Instantiate(levelBarCopy);
			levelBarClone.transform.parent=page;
			levelBarClone.transform.localScale=Vector3.one;
			// Parks the clone off to the left until SetPage or ShowPage positions it.
			levelBarClone.GetComponent<RectTransform>().anchoredPosition3D=new Vector3(-1000,0,0);
			// Level numbers are 1-based, matching the nowLevel used to pick nowpage above.
			levelBarClone.GetComponent<LevelBar>().LoadData(levelData,i+1);


			// 增加广告的逻辑
			if (!levelData.isunlock && previousUnlocked) {
				levelBarClone.GetComponent<LevelBar>().AddAd();
			}
			// 上一关卡解锁，此关卡没解锁,加观看按钮
			previousUnlocked = levelData.isunlock;

			levelBarClone.name=levelKeys[i];
			levelList.Add(levelBarClone.GetComponent<RectTransform>());
			levelBarClone.SetActive(false);
		}
		// Hides the template itself so only the clones appear.
		levelBarCopy.SetActive(false);
		SetPage();
	}
	public void Back()
	{
		ChangeScene.StartChange("Cover",2f);
	}

	public void SetPage()
	{
		for(int i=0;i<levelList.Count;i++)
		{
			levelList[i].gameObject.SetActive(false);
		}
		// levelList must hold indices nowpage*4 through nowpage*4+3.
		levelList[nowpage*4].gameObject.SetActive(true);
		levelList[nowpage*4+1].gameObject.SetActive(true);
		levelList[nowpage*4+2].gameObject.SetActive(true);
		levelList[nowpage*4+3].gameObject.SetActive(true);
		// These four x slots at y 40 are the resting layout that ShowPage also tweens to.
		levelList[nowpage*4].anchoredPosition3D=new Vector3(-261,40,0);
		levelList[nowpage*4+1].anchoredPosition3D=new Vector3(-6,40,0);
		levelList[nowpage*4+2].anchoredPosition3D=new Vector3(247,40,0);
		levelList[nowpage*4+3].anchoredPosition3D=new Vector3(502,40,0);
		DealUI();
	}

	public void ShowPage(bool isUp)
	{
		// dir is 1 for Right and -1 for Left. The caller has already changed nowpage, so
		// nowpage-dir is the page being left.
		int dir=-1;
		if(isUp)
		{
			dir=1;
		}


		levelList[nowpage*4].gameObject.SetActive(true);
		levelList[nowpage*4+1].gameObject.SetActive(true);
		levelList[nowpage*4+2].gameObject.SetActive(true);
		levelList[nowpage*4+3].gameObject.SetActive(true);
		// Incoming bars start 770 units off-screen, below when moving right (dir 1 gives y -770),
		// and turned -90 degrees about y.
		levelList[nowpage*4].anchoredPosition3D=new Vector3(-261,-dir*770,0);
		levelList[nowpage*4+1].anchoredPosition3D=new Vector3(-6,-dir*770,0);
		levelList[nowpage*4+2].anchoredPosition3D=new Vector3(247,-dir*770,0);
		levelList[nowpage*4+3].anchoredPosition3D=new Vector3(502,-dir*770,0);

		levelList[nowpage*4].localEulerAngles=new Vector3(0,-90,0);
		levelList[nowpage*4+1].localEulerAngles=new Vector3(0,-90,0);
		levelList[nowpage*4+2].localEulerAngles=new Vector3(0,-90,0);
		levelList[nowpage*4+3].localEulerAngles=new Vector3(0,-90,0);

		// Each bar starts 0.1 s after the one before it, staggering both the 0.5 s move and the 1
		// s rotation back to zero.
		levelList[nowpage*4].DOAnchorPos3D(new Vector3(-261,40,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0);
		levelList[nowpage*4+1].DOAnchorPos3D(new Vector3(-6,40,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0.1f);
		levelList[nowpage*4+2].DOAnchorPos3D(new Vector3(247,40,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0.2f);
		levelList[nowpage*4+3].DOAnchorPos3D(new Vector3(502,40,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0.3f);

		levelList[nowpage*4].DOLocalRotate(new Vector3(0,00,0),1f).SetEase(Ease.OutExpo).SetDelay(0);
		levelList[nowpage*4+1].DOLocalRotate(new Vector3(0,00,0),1f).SetEase(Ease.OutExpo).SetDelay(0.1f);
		levelList[nowpage*4+2].DOLocalRotate(new Vector3(0,00,0),1f).SetEase(Ease.OutExpo).SetDelay(0.2f);
		levelList[nowpage*4+3].DOLocalRotate(new Vector3(0,00,0),1f).SetEase(Ease.OutExpo).SetDelay(0.3f);

		// The outgoing page slides the opposite way, to y = dir*770, and each bar is deactivated
		// when its tween ends.
		levelList[(nowpage-dir)*4].DOAnchorPos3D(new Vector3(-261,dir*770,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0).OnComplete(()=>{
			MoveComplete(levelList[(nowpage-dir)*4].gameObject);});
		levelList[(nowpage-dir)*4+1].DOAnchorPos3D(new Vector3(-6,dir*770,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0.1f).OnComplete(()=>{
			MoveComplete(levelList[(nowpage-dir)*4+1].gameObject);});
		levelList[(nowpage-dir)*4+2].DOAnchorPos3D(new Vector3(247,dir*770,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0.2f).OnComplete(()=>{
			MoveComplete(levelList[(nowpage-dir)*4+2].gameObject);});
		levelList[(nowpage-dir)*4+3].DOAnchorPos3D(new Vector3(502,dir*770,0),0.5f).SetEase(Ease.OutExpo).SetDelay(0.3f).OnComplete(()=>{
			MoveComplete(levelList[(nowpage-dir)*4+3].gameObject);});
	}

	public void MoveComplete(GameObject obj)
	{
		obj.SetActive(false);
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		isMove=true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		isMove=false;
	}

	public void Right()
	{
		if (delay > 0) {
			return;
		}
		nowpage++;
		ShowPage(true);
		DealUI();
	}
	public void Left()
	{
		if (delay > 0) {
			return;
		}
		nowpage--;
		ShowPage(false);
		DealUI();
	}
	void DealUI()
	{
		// On the last page the Right arrow is hidden; on the second-to-last it is shown again and
		// paging is locked for one second.
		if(nowpage==maxPage)
		{
			UITween.HideTween("Right",true);
		}
		if (nowpage == maxPage - 1)
		{
			UITween.ShowTween("Right",true);
			delay = 1f;
		}

		// Same for Left: hidden on the first page, shown again with the one-second lock on the
		// second.
		if(nowpage==0)
		{
			UITween.HideTween("Left",true);
		}
		if(nowpage==1)
		{
			delay=1f;
			UITween.ShowTween("Left",true);
		}
		// The page label is 1-based; for example, nowpage 2 with maxPage 4 shows 3 - 5.
		pagetext.text = "" + (nowpage + 1) + " - " + (maxPage + 1);
	}
	void Update()
	{
		if(delay>0)
		{
			// Unscaled time keeps the lock counting down even when Time.timeScale is zero.
			delay-=Time.unscaledDeltaTime;
		}
	}
}
