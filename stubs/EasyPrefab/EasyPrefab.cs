// Stand-in for EasyPrefab (a level-building tool): the level prefab is already built, so loading only asks each part for its values, which are not kept.
using UnityEngine;

/// <summary>On the root of a level prefab.</summary>
public class EasyPrefabNode : MonoBehaviour
{
    /// <summary>Has every EasyPrefabExData below this object (inactive ones too) register its values.</summary>
    public void LoadAsset()
    {
        foreach (EasyPrefabExData data in GetComponentsInChildren<EasyPrefabExData>(true))
        {
            data.GetExData();
        }
    }
}

/// <summary>Base of components that keep extra values by name with the prefab.</summary>
public class EasyPrefabExData : MonoBehaviour
{
    /// <summary>Subclasses register their values here (calling base first).</summary>
    public virtual void GetExData()
    {
    }

    protected void RegisterValue<T>(T value, string name)
    {
    }
}
