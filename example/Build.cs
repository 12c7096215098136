using System.Collections.Generic;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// What a Unity scene file holds, written in code: objects, UI elements and hold buttons.
/// </summary>
public static class Build
{
    public static GameObject Object(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent);
        }
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        return Object(name, parent, active).AddComponent<T>();
    }

    public static Text Text(string name, Transform parent, string text = "")
    {
        var t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    public static Image Image(string name, Transform parent)
    {
        return Add<Image>(name, parent);
    }

    /// <summary>A button whose click calls the given method group (rebound on copies, as Unity does).</summary>
    public static Button Button(string name, Transform parent, params UnityAction[] calls)
    {
        var b = Add<Button>(name, parent);
        foreach (var call in calls)
        {
            b.onClick.AddListener(call);
        }
        return b;
    }

    /// <summary>A button held down and let go: the scene's event trigger for pointer down and up.</summary>
    public static HoldButton Hold(string name, Transform parent, UnityAction down, UnityAction up)
    {
        var h = Add<HoldButton>(name, parent);
        h.down.AddListener(down);
        h.up.AddListener(up);
        return h;
    }

    public static BoxCollider Box(GameObject go, bool trigger, string layer = null, string tag = null)
    {
        var c = go.AddComponent<BoxCollider>();
        c.isTrigger = trigger;
        if (layer != null)
        {
            go.layer = LayerMask.NameToLayer(layer);
        }
        if (tag != null)
        {
            go.tag = tag;
        }
        return c;
    }

    /// <summary>A bar filling slotImage, or an Image added to go.</summary>
    public static ProcessBar Bar(GameObject go, Image slotImage = null)
    {
        var bar = go.AddComponent<ProcessBar>();
        bar.slotImage = slotImage ?? go.AddComponent<Image>();
        return bar;
    }

    /// <summary>A panel tween by scale: start, shown and hidden scale.</summary>
    public static UITween Tween(GameObject go, string id, float start = 0, float target = 1, float hide = 0)
    {
        var tween = go.AddComponent<UITween>();
        tween.tweenName = id;
        tween.tweenType = UITween.UITweenType.uiScale;
        tween.showTime = tween.hideTime = 0.3f;
        tween.showStartScale = Vector3.one * start;
        tween.showTargetScale = Vector3.one * target;
        tween.hideScale = Vector3.one * hide;
        return tween;
    }

    public static List<T> List<T>(params T[] items)
    {
        return new List<T>(items);
    }
}

/// <summary>Stands for Unity's EventTrigger with its pointer-down and pointer-up entries.</summary>
public class HoldButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public UnityEvent down = new UnityEvent();
    public UnityEvent up = new UnityEvent();

    public void OnPointerDown(PointerEventData data)
    {
        down.Invoke();
    }

    public void OnPointerUp(PointerEventData data)
    {
        up.Invoke();
    }
}
