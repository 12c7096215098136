/*
 * A group of breakable items that scores and slows the car only once, on the first Break call from
 * any member.
 */
using UnityEngine;

public class ItemGroups : ToBreakItem {

	// Use this for initialization
	void Start () {
        
	}

    public override void Break()
    {
        if (isHit)
        {
            return;
        }
        isHit = true;
        InGame.single.DestroyItem(score, nosValue, point, breakInfo);
        ReduceCarSpeed();
    }
}
