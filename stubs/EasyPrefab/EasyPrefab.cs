// Stand-in for EasyPrefab (a level-building tool): the level prefab is already built, so loading only collects each part's registered values.
using System.Collections.Generic;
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
    Dictionary<string, object> values;   // made per instance, never shared by a copied component

    /// <summary>Subclasses register their values here (calling base first).</summary>
    public virtual void GetExData()
    {
        values = new Dictionary<string, object>();
    }

    protected void RegisterValue<T>(T value, string name)
    {
        if (values == null) values = new Dictionary<string, object>();
        values[name] = value;
    }
}
