using System.Collections.Generic;
using GameDataEditor;

/// <summary>
/// The session and progress hub: loads the game data once, and holds the chosen level, car and scene,
/// the coins and the medals. The chosen level and car are the user record's nowlevel and nowcar, so the
/// value written under one name is the one read under the other.
/// </summary>
public class Main
{
    static Main single;

    /// <summary>The chosen level's data; at first the user's current level.</summary>
    public GDELevelDataData level;

    /// <summary>The scene the loading screen opens; at first the current level's scene.</summary>
    public string sceneName;

    GDEUserData userData;

    public static Main Sington()
    {
        if (single == null)
        {
            single = new Main();
            GDEDataManager.Init("gde_data");
            single.level = GetLevelData(single.nowLevel);
            single.sceneName = single.level.scene;
        }
        return single;
    }

    public int nowLevel
    {
        get { return GetUserData().nowlevel; }
        set { GetUserData().nowlevel = value; }
    }

    public string nowCar
    {
        get { return GetUserData().nowcar; }
        set { GetUserData().nowcar = value; }
    }

    public Dictionary<string, object> GetGameDate()
    {
        return GDEDataManager.DataDictionary;
    }

    public GDEUserData GetUserData()
    {
        if (userData == null)
        {
            userData = GDEDataExtensions.TryGetCustom<GDEUserData>("UserData");
        }
        return userData;
    }

    /// <summary>
    /// The record "level"+levelNo. Past the last level, an object with that key and no record, for which
    /// IsNullOrEmpty() is true.
    /// </summary>
    public static GDELevelDataData GetLevelData(int levelNo)
    {
        string key = "level" + levelNo;
        GDELevelDataData data = GDEDataExtensions.TryGetCustom<GDELevelDataData>(key);
        if (data == null)
        {
            data = new GDELevelDataData();
            data.LoadFromSavedData(key);
        }
        return data;
    }

    public void ChangeCoin(int delta)
    {
        GetUserData().coin += delta;
    }

    /// <summary>
    /// A level's medal count went from oldCount to newCount: the total grows by the difference and the
    /// level moves from its old tier counter to its new one (3 gold = medal1st, 2 silver = medal2st,
    /// 1 bronze = medal3st).
    /// </summary>
    public void AddMedal(int oldCount, int newCount)
    {
        GDEUserData user = GetUserData();
        user.totalMedal += newCount - oldCount;
        ChangeTierCount(user, oldCount, -1);
        ChangeTierCount(user, newCount, 1);
    }

    static void ChangeTierCount(GDEUserData user, int medals, int delta)
    {
        if (medals == 3)
        {
            user.medal1st += delta;
        }
        else if (medals == 2)
        {
            user.medal2st += delta;
        }
        else if (medals == 1)
        {
            user.medal3st += delta;
        }
    }

    /// <summary>Marks the data's unlock item as sold, so it is no longer offered.</summary>
    public static void SellUnlockItems<T>(T data) where T : IGDEPropertyUnLockItem
    {
        if (data.unLockItem != null)
        {
            data.unLockItem.available = false;
        }
    }
}
