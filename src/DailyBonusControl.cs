using System;
using UnityEngine;

/// <summary>The daily bonus, offered on the first garage entry of each calendar day.</summary>
public static class DailyBonusControl
{
    public static bool TodayIsFirstEnterGame()
    {
        return FirstTimeToday("DailyBonusDay");
    }

    /// <summary>
    /// True the first time it is asked on a calendar day for this PlayerPrefs key, which keeps
    /// the day as yyyymmdd.
    /// </summary>
    public static bool FirstTimeToday(string key)
    {
        DateTime now = DateTime.Now;
        int today = now.Year * 10000 + now.Month * 100 + now.Day;
        if (PlayerPrefs.GetInt(key, 0) == today)
        {
            return false;
        }
        PlayerPrefs.SetInt(key, today);
        return true;
    }
}
