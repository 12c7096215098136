// Stand-in for the Unity engine's UI (UnityEngine's TextGenerator, CanvasGroup and UIVertex; UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): no layout or drawing.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>No text is laid out.</summary>
    public class TextGenerator
    {
        /// <summary>
        /// Always 0 in this stub; in Unity this gives the font size that best fit chose when the
        /// text was last generated.
        /// </summary>
        public int fontSizeUsedForBestFit { get { return 0; } }
    }

    public sealed class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public struct UIVertex { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<Delegate> calls = new List<Delegate>();

        /// <summary>For Instantiate: a copy whose listeners on objects of the copied tree call the copies.</summary>
        internal UnityEventBase Clone(Func<object, object> remap)
        {
            UnityEventBase e = (UnityEventBase)MemberwiseClone();
            e.calls = calls.ConvertAll(d => d.Target is Object && remap(d.Target) != d.Target ? Delegate.CreateDelegate(d.GetType(), remap(d.Target), d.Method) : d);
            return e;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (Delegate d in calls.ToArray()) ((UnityAction)d)(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (Delegate d in calls.ToArray()) ((UnityAction<T0>)d)(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected UIBehaviour() { }

        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class EventSystem : UIBehaviour { }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int resizeTextMaxSize = 40;
        public bool resizeTextForBestFit;

        /// <summary>
        /// Each read gives a new generator, unlike Unity, which keeps and returns one cached
        /// generator per Text.
        /// </summary>
        public TextGenerator cachedTextGenerator { get { return new TextGenerator(); } }
    }

    public class Image : Graphic
    {
        float fill = 1;
        public Sprite sprite;

        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }

        /// <summary>Sprites carry no pixel size here, so there is nothing to resize to.</summary>
        public void SetNativeSize() { }
    }

    public class Button : UIBehaviour
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : UIBehaviour
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        float current;
        public float minValue, maxValue = 1;
        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Clamped to minValue..maxValue; onValueChanged fires when it changes.</summary>
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    /// <summary>The pre-5.2 vertex effect; nothing is drawn, so it changes no vertices.</summary>
    public class Shadow : UIBehaviour
    {
        public Color effectColor = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance = new Vector2(1, -1);

        protected Shadow() { }

        public virtual void ModifyVertices(List<UIVertex> verts) { }

        protected void ApplyShadow(List<UIVertex> verts, Color color, int start, int end, float x, float y) { }
    }
}
