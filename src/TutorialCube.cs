/*
 * A trigger that shows tutorial tip index once, the first time any part of the car enters it.
 */
using UnityEngine;

public class TutorialCube : MonoBehaviour {
	public int index;
	public bool isUse;
	void Start () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(isUse)
			return;
		if(InGame.single.IsChildOfCar(other.transform)){
			isUse = true;
			InGame.single.ui.ShowTips(index);
		}
	}
}
