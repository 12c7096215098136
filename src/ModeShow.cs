/*
 * Shows only the mode panel matching the selected level's type, then either starts the in-game
 * load or returns to the garage scene.
 */
using UnityEngine;

public class ModeShow : MonoBehaviour {
	public GameObject[] mode;
	// Use this for initialization
	void Start ()
	{
		// A type matching none of the strings keeps index 0, so the first panel shows.
		int modeNum=0;
		if(Main.Sington().level.levelType=="路段特技")
		{
			modeNum=0;
		}
		if(Main.Sington().level.levelType=="限时特技")
		{
			modeNum=1;
		}
		if(Main.Sington().level.levelType=="路段破坏")
		{
			modeNum=2;
		}
		if(Main.Sington().level.levelType=="限时破坏")
		{
			modeNum=3;
		}
		for(int i=0;i<mode.Length;i++)
		{
			UnlockTypePanel.ToggleOjectActive(mode[i], i==modeNum);
		}
	}
	
	public void StartGame()
	{
		Loading.LoadIngameScene();
	}

	public void Back()
	{
		ChangeScene.StartChange("Grage",2f);
	}
}
