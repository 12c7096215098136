/*
 * Counts hits from its GiantTrigger children. When the third arrives, it reports the id551 special
 * stunt, with its name picked by the current language.
 */
using UnityEngine;

public class Giant : MonoBehaviour {
    int count = 0;
    public int score = 0;
    public float addnos = 1;
    public int point = 1;
    public string stuntInfo;

    void Awake()
    {
        GameDataEditor.GDESpecialStuntData sdate;
        GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), "id551", out sdate);
        score = sdate.score;
        addnos = sdate.nosadd;
        point = sdate.point;
        if (LanguageCtrl.nowLanguage == "Cn")
        {
            stuntInfo = sdate.name;
        }
        else
        {
            stuntInfo = sdate.EnglishName;
        }
    }

    public void GiantAdd()
    {
        count += 1;
        // Uses equality, not >=, so the stunt is reported once even if more triggers fire.
        if (count == 3)
        {
            InGame.single.DoStunt(score, addnos, point, stuntInfo);
        }
    }
}
