using UnityEngine;

/// <summary>
/// Follow FB.
/// </summary>
public class FollowFB : MonoBehaviour {

	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }
}
