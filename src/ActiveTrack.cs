/*
 * Mirrors one object's active state onto two lists. Items in sameActiveItems follow detectItem,
 * and items in inverseActiveItems take the opposite state. This runs once in Awake when the
 * component is enabled, then every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActiveTrack : MonoBehaviour 
{	
	public GameObject detectItem;
	public List<GameObject> sameActiveItems = new List<GameObject>();
	public List<GameObject> inverseActiveItems = new List<GameObject>();
	
	void Awake()
	{
		if(this.enabled)
		{
			CheckActive();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		CheckActive();
	}
	
	public void CheckActive()
	{
		// With no detectItem set, both lists keep whatever state they already had.
		if(detectItem == null)
			return;
			
		UnlockTypePanel.ToggleOjectActive(sameActiveItems, detectItem.activeSelf);
		UnlockTypePanel.ToggleOjectActive(inverseActiveItems, !detectItem.activeSelf);
	}
}
