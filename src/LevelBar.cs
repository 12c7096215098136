/*
 * Shows one level's card in a level list. LoadData fills the title, preview image, score, medal
 * and mode label from a level record, and shows either a locked or an unlocked section. Once AddAd
 * has been called on a locked card, it shows a reward-ad button or a no-ad notice, and Update
 * swaps in the button when an ad becomes ready. When the ad finishes, OnRewardAdCompleted marks
 * the record unlocked and reloads the card. Join copies the record and its level number into Main
 * and changes to the garage scene.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using DG.Tweening;
using System;

public class LevelBar : SDKComponent
{
	public Image view;
	public Image lockView;
	public Image medal;
	public Image needMedal;
	public Image textbg;
	public GameObject lockPart;
	public GameObject unlockPart;
	public Text needMadalinfo;
	public Text target;
	public Text score;
	public Text title;
	/// <summary>
	/// Medal sprites. LoadData uses nowMedal directly as the index, and indices 1 to 3 for the
	/// required medal types.
	/// </summary>
	public Sprite[] medals;
	public int nowLevel;

	public GDELevelDataData leveldata;

	// 增加解锁广告相关GameObject
	public GameObject watchAdUnlockbutton;
	public GameObject noAdAvailble;
	/// <summary>
	/// Set by AddAd and cleared after an ad unlock; Update only polls for ad readiness while it is
	/// true.
	/// </summary>
	public bool showAd;

	void Start ()
	{
	}

	// show watch ad unlock button and locked tag

	public void AddAd() 
	{
		showAd = true;
		if (SDKManager.Instance().IsRewardAdReady()){
			watchAdUnlockbutton.SetActive(true);
			noAdAvailble.SetActive(false);
		}else{
			watchAdUnlockbutton.SetActive(false);
			noAdAvailble.SetActive(true);
		}
	}

	public void LoadData (GDELevelDataData data,int level)
	{
		leveldata = data;
		Sprite sprite=Resources.Load<Sprite>(data.viewPath);
		// The title is the localized t_LevelName text with each * replaced by the level name minus
		// its first five characters; Substring throws if the name is shorter than five.
		title.text=LanguageCtrl.Sington().GetText("t_LevelName").Replace("*",data.name.Substring(5));
		if (sprite) {
			view.sprite =sprite;
			lockView.sprite=sprite;
		}

		if (data.isunlock) {
			lockPart.SetActive(false);
			unlockPart.SetActive(true);
			score.text=data.score+"";
			medal.sprite=medals[data.nowMedal];
			if(data.score==0)
			{
				medal.enabled=false;
			}
		} else {
			medal.enabled=false;
			unlockPart.SetActive(false);
			lockPart.SetActive(true);
			needMadalinfo.text=LanguageCtrl.Sington().GetText("t_Require")+"  "+data.needMedal;
			// A requirement of zero blanks the text and collapses the medal icon and its
			// background by scaling them to zero.
			if(data.needMedal==0)
			{
				needMadalinfo.text=string.Empty;
				needMedal.transform.localScale=Vector3.zero;
				textbg.transform.localScale=Vector3.zero;
			}
			if(data.needMedalType=="金")
			{
				needMedal.sprite=medals[3];
			}
			if(data.needMedalType=="银")
			{
				needMedal.sprite=medals[2];
			}
			if(data.needMedalType=="铜")
			{
				needMedal.sprite=medals[1];
			}

		}
		if(data.levelType=="路段特技")
		{
			target.text="STUNTS MODE";
		}
		if(data.levelType=="限时特技")
		{
			target.text="STUNTS Time Trial";
		}
		if(data.levelType=="路段破坏")
		{
			target.text="DESTROYING MODE";
		}
		if(data.levelType=="限时破坏")
		{
			target.text="DESTROYING Time Trial";
		}
		// In Chinese, the raw level type string replaces any English label chosen above.
		if(LanguageCtrl.nowLanguage=="Cn")
		{
			target.text=data.levelType;
		}
		nowLevel=level;
	}

	void Update() 
	{
		// This only swaps the no-ad notice for the button; once the button shows, it stays even if
		// ads stop being ready.
		if (showAd && noAdAvailble.activeSelf && SDKManager.Instance().IsRewardAdReady()){
			watchAdUnlockbutton.SetActive(true);
			noAdAvailble.SetActive(false);
		}
	}

	public void ClickWatchAd() 
	{
		SDKManager.Instance().WatchRewardAd(this);
	}

	public override void OnRewardAdCompleted() 
	{
		watchAdUnlockbutton.SetActive(false);
		noAdAvailble.SetActive(false);
		// 解锁
		leveldata.isunlock = true;
		// Reloading with isunlock now true switches the card to its unlocked section.
		LoadData(leveldata,nowLevel);
		showAd = false;
	}

	public void ClickNoAdAvailble() 
	{
		InfoWindowsCtrl.AddInfo(gameObject,"Please check you internet connection!",string.Empty,true,string.Empty);
	}

	public void Join()
	{
		// Main needs the record, level number and scene name before the garage scene loads.
		Main.Sington().level=leveldata;
		Main.Sington().nowLevel=nowLevel;
		Main.Sington().sceneName=leveldata.scene;
		ChangeScene.StartChange("Grage",2f);
	}
}
