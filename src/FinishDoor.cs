/*
 * When any part of the car enters, stops the car and ends the level through InGame.Finish.
 */
using UnityEngine;

public class FinishDoor : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
        if (InGame.single.IsChildOfCar(other.transform))
        {
            InGame.single.GetCarInput().StopCar();
            InGame.single.Finish();
        }
	}
}
