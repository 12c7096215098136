/*
 * Drives the in-game HUD. It forwards button presses to the car input and the InGame singleton,
 * changes scenes through ChangeScene and Loading, runs the pause, tutorial and fade overlays, and
 * formats the speed, score, time and counter texts. Tutorials stop play by setting
 * TimeManager.scale to 0. Closing the tutorial panel, leaving the scene, going to the next level
 * and resetting all set it back to 1 first.
 */
using UnityEngine;
using milaTor.Widget;
using UnityEngine.UI;
using DG.Tweening;
using ExtensityMethodLibrary;
using GameDataEditor;
using System.Collections.Generic;
public class InGameUI : MonoBehaviour {

	public Image blackForeground;
	public BalanceBar balanceBar;
	public GameObject gamePause;
	public GameOver gameover;
	public StuntInfoPanel showInfoPanel;
	public BigInfoBar showBigInfo;
	public GameObject gameRunUi;
	public NosBar nosBar;
	public Text speedText;
	public Text scoretext;
	public Text timeText;
	public Text starText;
	public Text stuntText;
	public Text breakText; 
	public List<UITween> starTextTweens = new List<UITween>();
	public List<UITween> stuntTextTweens = new List<UITween>();
	public List<UITween> breakTextTweens = new List<UITween>();
	public GameObject breakBar;
	public GameObject stuntBar;
	//tutorial
	public GameObject TutorialPanel;
	public GameObject[] tips;
	public int nowTip;
	public bool isInTutorial;

	public Slider sensitivityBar;

	float saveSpeed;


	void Start(){
		sensitivityBar.onValueChanged.AddListener(SensitivityChange);
	}

	/// <summary>
	/// Freezes game time and shows only the tip at index. TouchPlanel reads nowTip to close the
	/// panel after a swipe while tip 1 is up. An index outside the array hides every tip.
	/// </summary>
	public void ShowTips(int index){
		isInTutorial = true;
		TimeManager.scale = 0;
		TutorialPanel.SetActive(true);
		for(int i=0;i<tips.Length;i++){
			if(i == index){
				tips[i].SetActive(true);
			}else{
				tips[i].SetActive(false);
			}
		}
		nowTip = index;
	}

	/// <summary>
	/// Writes the CtrlSensitivity key on every slider change, so each drag step saves to
	/// PlayerPrefs.
	/// </summary>
	private void SensitivityChange(float svalue){
		Debug.Log("SaveData");
		PlayerPrefs.SetFloat("CtrlSensitivity", svalue);
	}


	public void ClosePanel(){
		TimeManager.scale = 1;
		TutorialPanel.SetActive(false);
	}

	public void BackGarage()
	{
		BackGarage(false);
	}

	/// <summary>
	/// initLevelSelect asks Garage to open LevelSelectPanel on arrival, while false clears any
	/// widget request. Time scale goes back to 1 before the two-second scene change, since a
	/// tutorial may have left it at 0.
	/// </summary>
	private void BackGarage(bool initLevelSelect) 
	{
		Garage.initWidgets = initLevelSelect;
		Garage.initWidgetType = initLevelSelect ? WidgetName.LevelSelectPanel : WidgetName.None;
		
		TimeManager.scale = 1;
		ChangeScene.StartChange("Grage",2f);
	}
	
	public void BackLevelSelect() 
	{
		BackGarage(true);
	}

	[ContextMenu("NextLevel")]
	public void NextLevel(){
		TimeManager.scale = 1;



		// The tutorial scene has no following level, so it selects car1 and returns to the garage.
		if(Application.loadedLevelName == "Tutorial"){
			Main.Sington().nowCar = "car1";
			BackGarage();
			return;
		}
		// An empty result means there is no further level, so level select opens. A locked level
		// returns to the garage. Otherwise Main's level number, scene name and level data are all
		// advanced together before loading.
		var level  =  Main.GetLevelData(Main.Sington().nowLevel + 1);
		if(!level.IsNullOrEmpty()){
			if(level.isunlock){
				Debug.Log("changeto" + level.name);
				Main.Sington().nowLevel = Main.Sington().nowLevel +1;
				Main.Sington().sceneName = level.scene;
				Main.Sington().level = level;
				Loading.LoadIngameScene();
			}else{
				BackGarage();
			}
		}else{
			BackLevelSelect();
		}
	}

	[ContextMenu("ResetGame")]
	public void ResetGame(){
		TimeManager.scale = 1;

		InGame.single.ResetGame();
	}

	public void HideGameRun(){
		UITween.HideTween("GameRun",true);
	}


	public void PauseGame(){
		// Kills the pending delayed hide from ContinueGame, found by its gamePause id. Without
		// this, pausing within half a second of continuing would hide the new pause panel.
		DOTween.Kill(gamePause);

		gamePause.SetActive(true);
		InGame.single.PauseGame();
		UITween.ShowTween("Pause",true);
		UITween.HideTween("GameRun",true);
	}


	public void ContinueGame(){
		InGame.single.ContinueGame();
		UITween.ShowTween("GameRun",true);
		UITween.HideTween("Pause",true);
		// The panel stays active for 0.5 s so its hide tween can play before it is switched off.
		DOVirtual.DelayedCall(0.5f,()=>{
			gamePause.SetActive(false);
		}).SetId(gamePause);
	}

	public void ShowBigInfo(string info,int looptimes,Color color,float delay){
		showBigInfo.ShowInfo(info,looptimes, color, delay);
	}

	public void ShowInfo(string info,bool isdrif = false,bool isbalance = false){
		showInfoPanel.AddNewInfo(info,isdrif,isbalance);
	}

	public void ShowBreakMode(){
		stuntBar.SetActive(false);
	}

	public void ShowStuntMode(){
		breakBar.SetActive(false);
	}

	/// <summary>
	/// Fades alpha from 0 to 1 over 0.5 s after the delay, and the image stays enabled afterwards.
	/// FadeFromBlack instead disables the image when its fade completes.
	/// </summary>
	public void FadeToBlack(float delay = 0){
		blackForeground.enabled = true;
		blackForeground.color = new Color(0,0,0,0);
		blackForeground.DOColor(new Color(0,0,0,1),0.5f).SetEase(Ease.Linear).SetDelay(delay);
	}

	public void FadeFromBlack(){
		blackForeground.enabled = true;
		blackForeground.color = new Color(0,0,0,1);
		blackForeground.DOColor(new Color(0,0,0,0),0.5f).OnComplete(FadeFromBlackOver);
	}

	void FadeFromBlackOver(){
		blackForeground.enabled = false;
	}

	public void SetTimeText(float value){
		timeText.text = GetTimeText(value);
	}

	/// <summary>
	/// Truncates to whole minutes and seconds: 125.7 gives m=2, s=5 and "02:05". Minutes are not
	/// capped, so 3600 shows as "60:00".
	/// </summary>
	public static string GetTimeText(float value){
		int m = (int)(value / 60);
		int s = (int)(value - m * 60);
		return m.ToString("00") +":"+ s.ToString("00");
	}

	/// <summary>
	/// Shows the count against the level's needProps target, for example "3/5", then optionally
	/// plays the counter tweens.
	/// </summary>
	public void SetStarText(int value,bool showTween = true){
		starText.text = value.ToString() + "/" + Main.Sington().level.needProps;
		UITween.SetTweenShow(starTextTweens);
		if(showTween){
			UITween.ShowTween(starTextTweens,true);
		}
	}

	public void SetStuntText(int value,bool showTween = true){
		stuntText.text = value.ToString() + "/"+ Main.Sington().level.needStunt;
		UITween.SetTweenShow(stuntTextTweens);
		if(showTween){
			UITween.ShowTween(stuntTextTweens,true);
		}
	}

	public void SetbreakText(int value,bool showTween = true){
		breakText.text = value.ToString() + "/"+ Main.Sington().level.needStunt;
		UITween.SetTweenShow(breakTextTweens);
		if(showTween){
			UITween.ShowTween(breakTextTweens,true);
		}
	}

	public void SetSpeedText(float speed){
		// Converts to km/h (×3.6) and moves the shown value at most 20 km/h per second. A jump
		// from 0 to 100 km/h therefore takes five seconds to display, and only advances while this
		// is called each frame.
		saveSpeed = Mathf.MoveTowards(saveSpeed,speed * 3.6f,20 * Time.deltaTime);

		// Only the exact language code "Cn" gets the Chinese label; every other language gets the
		// English one.
		if(LanguageCtrl.nowLanguage=="Cn")
		{
			speedText.text = "时速:" + ((int)saveSpeed) + "km/h";
		}
		else
		{
			speedText.text = "SPD:" + ((int)saveSpeed) + "km/h";
			
		}

	}

	public void SetScoreText(float score){
		
		if(LanguageCtrl.nowLanguage=="Cn")
		{
			scoretext.text = "分数:" + score;
		}
		else
		{
			// Outside Chinese, the score shows as a bare number with no label.
			scoretext.text = string.Empty + score;
		}

	}

	public void SetNosValue(float value){
		nosBar.SetValue(value);
	}

	/// <summary>
	/// These touch-button handlers forward to the current car input, and need InGame.single and its
	/// car input to exist when pressed.
	/// </summary>
	public void BoostUp(){
		InGame.single.GetCarInput().BoostUp();
	}

	public void BoostDown(){
		InGame.single.GetCarInput().BoostDown();


	}

	public void BreakUp(){
		InGame.single.GetCarInput().BreakUp();

	}

	public void BreakDown(){
		InGame.single.GetCarInput().BreakDown();


	}

	public void OnDownDown()
	{
		InGame.single.GetCarInput().OnDownDown();
	}


	public void OnDownUp()
	{
		InGame.single.GetCarInput().OnDownUp();
	}

	public void OnUpDown()
	{
		InGame.single.GetCarInput().OnUpDown();
		
		
	}
	
	public void OnUpUp()
	{
		InGame.single.GetCarInput().OnUpUp();
		
	}

	public void BackSavePoint(){
		InGame.single.BackSavePoint();
	}

	public void OnThrottleDown(){
		InGame.single.GetCarInput().OnThrottleDown();
	}

	public void OnThrottleUp(){
		InGame.single.GetCarInput().OnThrottleUp();
	}

	public void Touchf(){
		Debug.Log("sadf");
	}

}
