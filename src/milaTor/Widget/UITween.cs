using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// The new version of UITween_OldVersion: the same fields, UITweenType and Show/Hide/Set
    /// behaviour, inherited. Its static forms reach every UITween that has come alive in the scene,
    /// including those whose object has been switched off since (the old forms only find active
    /// objects). With ignorePreState false, an element already shown (or hidden) is left as it is;
    /// with true it plays again.
    /// </summary>
    public class UITween : UITween_OldVersion.UITween_OldVersion
    {
        static List<UITween> allTweens = new List<UITween>();

        /// <summary>
        /// The old version's Awake is private, so it does not run once this class has its own:
        /// its two steps are repeated here before the element registers.
        /// </summary>
        void Awake()
        {
            isTweening = false;
            GetRectTrandform();
            allTweens.Add(this);
        }

        public static void ShowTween(string tweenId, bool ignorePreState)
        {
            foreach (UITween tween in FindTweens(tweenId))
            {
                if (ignorePreState || !tween.isShow)
                {
                    tween.Show();
                }
            }
        }

        public static void HideTween(string tweenId, bool ignorePreState)
        {
            foreach (UITween tween in FindTweens(tweenId))
            {
                if (ignorePreState || !tween.isHide)
                {
                    tween.Hide();
                }
            }
        }

        public static void ShowTween(List<string> tweenIds, bool ignorePreState)
        {
            for (int i = 0; i < tweenIds.Count; i++)
            {
                ShowTween(tweenIds[i], ignorePreState);
            }
        }

        public static void HideTween(List<string> tweenIds, bool ignorePreState)
        {
            for (int i = 0; i < tweenIds.Count; i++)
            {
                HideTween(tweenIds[i], ignorePreState);
            }
        }

        public static void ShowTween(List<UITween> tweens, bool ignorePreState)
        {
            for (int i = 0; i < tweens.Count; i++)
            {
                if (tweens[i] != null && (ignorePreState || !tweens[i].isShow))
                {
                    tweens[i].Show();
                }
            }
        }

        /// <summary>Jumps to the start values.</summary>
        public static new void SetTweenShow(string tweenId)
        {
            foreach (UITween tween in FindTweens(tweenId))
            {
                tween.SetShow();
            }
        }

        public static void SetTweenShow(List<UITween> tweens)
        {
            for (int i = 0; i < tweens.Count; i++)
            {
                if (tweens[i] != null)
                {
                    tweens[i].SetShow();
                }
            }
        }

        /// <summary>Jumps to the shown values.</summary>
        public static new void SetTweenTarget(string tweenId)
        {
            foreach (UITween tween in FindTweens(tweenId))
            {
                tween.SetTarget();
            }
        }

        public static void SetTweenTarget(List<string> tweenIds)
        {
            for (int i = 0; i < tweenIds.Count; i++)
            {
                SetTweenTarget(tweenIds[i]);
            }
        }

        /// <summary>Jumps to the hidden values.</summary>
        public static new void SetTweenHide(string tweenId)
        {
            foreach (UITween tween in FindTweens(tweenId))
            {
                tween.SetHide();
            }
        }

        public static void SetTweenHide(List<string> tweenIds)
        {
            for (int i = 0; i < tweenIds.Count; i++)
            {
                SetTweenHide(tweenIds[i]);
            }
        }

        /// <summary>
        /// The living elements named tweenId, as a copy, so a tween that brings a new element
        /// alive does not change the caller's loop. Elements destroyed since are dropped.
        /// </summary>
        static List<UITween> FindTweens(string tweenId)
        {
            allTweens.RemoveAll(tween => tween == null);
            return allTweens.FindAll(tween => tween.tweenName == tweenId);
        }
    }
}
