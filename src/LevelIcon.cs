using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One level on the level select map: its name, best score, medal and lock, named after the level
/// key. Clicking an unlocked level chooses it on Main and opens the ModesSelectPanel, whose
/// ModeShow starts it. Its button is wired to OnClick.
/// </summary>
public class LevelIcon : MonoBehaviour
{
    public GDELevelDataData data;
    public UnlockTypePanel unlockTypePanel;

    public Text nameText;
    public Text scoreText;
    public Image medal;
    /// <summary>By medal count 0 to 3.</summary>
    public Sprite[] medals = new Sprite[0];
    public GameObject lockMark;

    public void FreshData(GDELevelDataData level)
    {
        data = level;
        gameObject.name = level.Key;
        nameText.text = level.name;
        scoreText.text = level.score.ToString();
        medal.enabled = level.isunlock && level.score > 0;
        if (level.nowMedal < medals.Length)
        {
            medal.sprite = medals[level.nowMedal];
        }
        UnlockTypePanel.ToggleOjectActive(lockMark, !level.isunlock);
    }

    /// <summary>Main's level number n is the record "level"+n.</summary>
    public void OnClick()
    {
        if (data == null || !data.isunlock)
        {
            return;
        }
        Main.Sington().level = data;
        Main.Sington().nowLevel = int.Parse(data.Key.Substring("level".Length));
        Main.Sington().sceneName = data.scene;
        WidgetManager.Instance.Push(WidgetName.ModesSelectPanel, true, true, false, false, true);
    }
}
