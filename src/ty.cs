using UnityEngine;

public class ty : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Prints the object's forward direction once at start.
        Debug.Log(transform.forward);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
