/*
 * Handles one sliding stunt notice. Show slides it 334 units left; plain notices then fade after a
 * one-second delay and set isDispose so StuntInfoPanel destroys them. Drift and balance notices
 * are marked iskeep and refresh their score text every frame. They fade the same way once InGame
 * reports the drift or tilt is over.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class StuntInfoBar : MonoBehaviour {
	public Text text;
	public bool isDispose;
	bool isdrift;
	bool isbalance;
	public bool iskeep;
	void Start () {

	}
	
	public void Show(string info,bool drift = false,bool balance = false){
		isdrift = drift;
		isbalance = balance;
		text.text = info;
		if(isdrift || isbalance){
			iskeep = true;
			transform.DOLocalMoveX(-334,0.5f).SetRelative().SetEase(Ease.OutBack);
		}else{
			
			transform.DOLocalMoveX(-334,0.5f).SetRelative().SetEase(Ease.OutBack).OnComplete(Hide);
		}
	}

	public void Hide(){
		text.DOFade(0,0.5f).OnComplete(Dispose).SetDelay(1f);
	}

	void Update(){


		// The rotation is forced every frame, overriding anything set from outside.
		transform.localEulerAngles = new Vector3(0,40,-3);
		if(isdrift){
			if(InGame.single.IsDrifting()){
				text.text = "漂移" + "\n" + "+" + InGame.single.GetDriftScore();
			}else{
				// A drift that ended against a wall turns the text red and drops the score line
				// before fading.
				if(InGame.single.IsDriftingHitWall()){
					text.text = "漂移失败"+"\n";
					text.color = Color.red;
				}
				isdrift = false;
				Hide();	
			}

		}

		if(isbalance){
			if(InGame.single.GetIsTilting()){
				text.text = "单轮着地" +"\n" + "+" + InGame.single.GetTiltScore();

			}else{
				isbalance = false;
				Hide();	
			}
		}
	}
	
	void Dispose(){
		isDispose = true;

	}
}
