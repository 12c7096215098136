/*
 * Sets a GameObject's layer, then every active descendant's layer, recursively, to the same value.
 */
using UnityEngine;

public static class GameObjectEx {
    public static void SetLayerWithChild(this GameObject obj, int layer) {
        obj.layer = layer;
        foreach (Transform child in obj.GetComponentsInChildren<Transform>()) {
            child.gameObject.layer = layer;
        }
    }
}
