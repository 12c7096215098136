using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the English and Chinese sprites but does not swap them.
/// </summary>
public class ImageLanguageChanger : MonoBehaviour {

    public Sprite enSprite;
    public Sprite cnSprite;
    public bool SetNativeSize = true;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
