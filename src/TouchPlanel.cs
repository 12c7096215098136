/*
 * Turns touch swipes into stunts. It stores each finger's start position and time. On release, a
 * swipe under 0.5 s that moves more than 50 pixels on either axis starts stunt 0 for up, 1 for
 * down, 2 for left or 3 for right. The car input is fetched once InGame provides it, and each
 * stunt also closes the tutorial panel when tip 1 is showing.
 */
using UnityEngine;
using System.Collections.Generic;
using milaTor.Widget;

public class TouchPlanel : MonoBehaviour {
	[SerializeField] private Vector2 lastPoint;
	public int currentTouchCount;
	public bool hasAvailbale;

	CarInput car;

	[GameDataEditor.ReadOnly]
	[SerializeField]
	List<Toucher> touchers = new List<Toucher>();

	void CloseTutorial(){
		if(InGame.single.ui.isInTutorial){
			if(InGame.single.ui.nowTip == 1){
				InGame.single.ui.ClosePanel();
			}
		}
	}

	void Update()
	{
		if(car == null && InGame.single != null && InGame.single.GetCarInput() != null){
			car = InGame.single.GetCarInput();

		}

		// hasAvailbale becomes true the first time the car is grounded and is not reset here.
		// Until then, swipes are accepted in any game state.
		if(!hasAvailbale && car != null &&car.IsGround()){
			hasAvailbale = true;
		}
		currentTouchCount = Input.touchCount;
		if(Input.touchCount>0){

			for(int i = 0; i < Input.touches.Length; i++)
			{
				if(Input.touches[i].phase == TouchPhase.Began)
				{
					Toucher touch = new Toucher();
					touch.touchId = Input.touches[i].fingerId;
					touch.startPosition = Input.touches[i].position ;
					touch.nowtime = Time.time;
					touchers.Add(touch);
				}
				if(Input.touches[i].phase == TouchPhase.Ended)
				{
					// Finds the start record for the finger that was lifted.
					for(int j = 0; j <touchers.Count; j ++){
						if(touchers[j].touchId == Input.touches[i].fingerId)
						{
							DealTouch(Input.touches[i].position,touchers[j]);

						}
					}
				}
				// A cancelled touch is no swipe: its start record goes, so a later touch with the same
				// fingerId is matched to its own record.
				if(Input.touches[i].phase == TouchPhase.Canceled)
				{
					touchers.RemoveAll(t => t.touchId == Input.touches[i].fingerId);
				}
			}
		} 
	}

	void DealTouch(Vector2 touchePosition,Toucher startToucer)
	{

		if(car == null || hasAvailbale && InGame.single.gameState != InGame.GameState.Run){
			return;
		}

		// A touch from 2.0 s to 2.3 s passes. Direction follows the larger axis, so a move of (60,
		// 80) is Up, and equal axes go to the horizontal branch.
		if(Time.time - startToucer.nowtime < 0.5f){
			Vector2 target =  touchePosition - startToucer.startPosition;
			float xx = Mathf.Abs(target.x);
			float yy = Mathf.Abs(target.y);
			
			if(xx > 50 || yy >50)
			{
				if(yy > xx ){
					if(target.y > 0)
					{
						Debug.Log("Up");


						car.GetStuntCtrl().StartStunt(0);
						CloseTutorial();
					}
					if(target.y < 0)
					{
						
						Debug.Log("Down");



						car.GetStuntCtrl().StartStunt(1);
						CloseTutorial();
					}
				}else{
					if(target.x > 0)
					{
						Debug.Log("Right");
						car.GetStuntCtrl().StartStunt(3);
						CloseTutorial();
					}
					if(target.x < 0)
					{
						car.GetStuntCtrl().StartStunt(2);
						CloseTutorial();
						
						Debug.Log("left");
					}
				}
			}else{
				Debug.Log("TooShort");
			}
			
		}else{
			Debug.Log("TooSlow");
		}
		// The record is removed even when the swipe is rejected.
		touchers.Remove(startToucer);




	}
}

/// <summary>
/// Holds start data for one finger: fingerId, start screen position and the Time.time when it
/// began.
/// </summary>
[System.Serializable]
public class Toucher  
{
	public int touchId;
	public Vector2 startPosition;
	public float nowtime;

}
