/*
 * Draws a value on a ProcessBar. Increases are eased at 1 unit per second. A decrease drops at
 * once and starts a white flash loop, which stops on the first frame the target is no longer below
 * the shown value, so it lasts only while the target keeps falling.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NosBar : MonoBehaviour {

	public Image valueBar;
	public ProcessBar valueBarProcess;

	float targetValue;
	float nowValue;

	Color oldColor;
	bool isColorChange;

	void Start(){
		oldColor = valueBar.color;
	}


	public void SetValue(float value){
		targetValue = value;
	}

	//flashing
	void StartChangeColor(){
		isColorChange = true;
		valueBar.color = oldColor;
		// Loops endlessly between the stored colour and white in 0.3 s halves until
		// StopChangeColor kills it.
		valueBar.DOColor(Color.white,0.3f).SetEase(Ease.InOutSine).SetLoops(-1,LoopType.Yoyo);
	}

	void StopChangeColor(){
		// Kills the flashing and puts the bar back to its own colour.
		valueBar.DOKill(true);
		valueBar.color = oldColor;
		isColorChange = false;
	}

	void Update(){
		if(nowValue <= targetValue){
			// For example, rising from 0.2 to a target of 0.5 takes 0.3 s.
			nowValue = Mathf.MoveTowards(nowValue, targetValue,1 * Time.deltaTime);
			if(isColorChange){
				StopChangeColor();
			}
		}else{
			if(!isColorChange){
				StartChangeColor();
			}
			nowValue = targetValue;
		}


		valueBarProcess.Fill(nowValue);
	}
}
