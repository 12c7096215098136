using System.Collections.Generic;
using UnityEngine;

/// <summary>Makes the level select's icons from a template, countPerPage to a page.</summary>
public class LevelListMaker : MonoBehaviour
{
    public GameObject template;
    /// <summary>Parent of the copies.</summary>
    public Transform container;
    public int countPerPage = 4;

    /// <summary>count active copies of the template, which is then hidden.</summary>
    public List<GameObject> MakeList(int count)
    {
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < count; i++)
        {
            GameObject item = Instantiate(template);
            item.transform.SetParent(container);
            item.SetActive(true);
            list.Add(item);
        }
        template.SetActive(false);
        return list;
    }

    public int GetPageCountPer()
    {
        return countPerPage;
    }
}
