using UnityEngine;


/// <summary>
/// Empty component; as shown, Start and Update do nothing.
/// </summary>
public class Car : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
