/*
 * Base class for breakable road props. In Awake it replaces its inspector values with the
 * game-data entry named itemName, cached in a shared static list, and picks the display name by
 * language. Subclasses call ReduceCarSpeed, which slows the car at most once, and may override
 * Break.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToBreakItem : MonoBehaviour {
    public string itemName;

    public float nosValue = 1;
    public int score = 10;
    public int point;
    public string breakInfo = string.Empty;
    public float disposeTime = 10.0f;
    public float reduceSpeed = 10.0f;
    
    /// <summary>
    /// Shared by all instances, so each itemName is fetched from game data once. Null results are
    /// not stored and will be fetched again.
    /// </summary>
    private static List<GameDataEditor.GDERoadPropsData> itemDataList = new  List<GameDataEditor.GDERoadPropsData>();

    public bool isHit = false;
    private static GameDataEditor.GDERoadPropsData GetItemData(string itemName)
    {
        // On an empty cache the index lookup is skipped, and -1 means "not cached".
        int i =itemDataList.Count==0? -1: GDEDataExtensions.GetElementIndex(itemDataList, itemName);
        if (i != -1)
        {
            return itemDataList[i];
        }
        else
        {
            GameDataEditor.GDERoadPropsData data = GDEDataExtensions.TryGetCustom<GameDataEditor.GDERoadPropsData>(itemName);
            if (data != null)
            {
                itemDataList.Add(data);
            }
            return data;
        }
    }

    void Awake()
    {
        // An empty itemName keeps all inspector values.
        if (itemName == string.Empty)
        {
            return;
        }
       

        GameDataEditor.GDERoadPropsData data = GetItemData(itemName);

        if (data != null)
        {
            nosValue = data.nosadd;
            score = data.score;
            point = data.point;
            reduceSpeed = data.speedChange;
            if (LanguageCtrl.nowLanguage == "Cn")
            {
                breakInfo = data.name;
            }
            else
            {
                breakInfo = data.EnglishName;
            }
            Rigidbody rid=GetComponent<Rigidbody>();
            if (rid != null)
            {
                rid.mass = data.mass;
            }
        }
    }

    // Use this for initialization
    private void Start()
    {
	}
	

    public virtual void Break()
    {
        
    }

    public void ReduceCarSpeed()
    {
        if (reduceSpeed <=0)
        {
            return;
        }
        InGame.single.ReduceCarSpeed(reduceSpeed);
        // Zeroing reduceSpeed makes later calls return early, so each item slows the car at most
        // once.
        reduceSpeed = 0;
    }

    void Dispose()
    {
        GameObject.Destroy(this.gameObject);
    }
}
