/*
 * Puts the attached Rigidbody to sleep at start, so it stays still until woken.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
public class ViewObject : MonoBehaviour {
	
	void Start () {

		GetComponent<Rigidbody>().Sleep();
	}

}
