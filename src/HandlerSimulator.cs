/*
 * Reads a CnControls input axis every frame and maps it into 0..1 across inputValueRange. It fills
 * every listed ProcessBar with that fraction, easing toward it except on the first call from
 * Start, which jumps straight to the value.
 */
using System.Collections.Generic;
using UnityEngine;

public class HandlerSimulator : MonoBehaviour 
{
	public string axisName;	
	public Vector2 inputValueRange = new Vector2(-1, 1);

	public float nowInput;	
	public float pivotInputValue;

	public float backLerpSpeed = 5;
	public float activeLerpSpeed = 50;
	
	public float nowPercentFill;
	public float targetPercentFill;

	public List<ProcessBar> simulatorProcessBars = new List<ProcessBar>();
	
	
	void Start () 
	{
		FreshSimulator(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		FreshSimulator(false);
	}
	
	public void FreshSimulator(bool withoutTween)
	{
		nowInput = CnControls.CnInputManager.GetAxis(axisName);
		
		// InverseLerp clamps to 0..1. With the default range -1..1, an input of 0 gives 0.5 and an
		// input of 0.5 gives 0.75.
		targetPercentFill = Mathf.InverseLerp(inputValueRange.x, inputValueRange.y, nowInput);
		
		if(withoutTween)
			nowPercentFill = targetPercentFill;
		else
		{
			// Only exact equality with pivotInputValue picks the slower backLerpSpeed. Lerp clamps
			// its factor to 1, so activeLerpSpeed 50 with a 0.02 s frame jumps straight to the
			// target.
			if(nowInput == pivotInputValue)
				nowPercentFill = Mathf.Lerp(nowPercentFill, targetPercentFill, backLerpSpeed * Time.deltaTime);
			else
				nowPercentFill = Mathf.Lerp(nowPercentFill, targetPercentFill, activeLerpSpeed * Time.deltaTime);
		}
		
		ProcessBar.Fill(simulatorProcessBars, nowPercentFill);
		
	}
}
