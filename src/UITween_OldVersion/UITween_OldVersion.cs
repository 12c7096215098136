/*
 * Animates one property of a UI element or sprite with DOTween, picked by tweenType: anchored or
 * local position, local rotation, local scale, RectTransform size, or color. Show runs it from the
 * show-start value to the show-target value, and Hide from show-target to the hide value. Both end
 * in TweenOver, which clears isTweening, raises OnOver and can start another named group. The
 * static methods treat tweenName as a group key and search the scene on each call. SetShow,
 * SetTarget and SetHide jump to a value without animating, and ChangeToNewVersion copies the
 * settings onto a milaTor.Widget.UITween.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

namespace UITween_OldVersion
{
    /// <summary>
    /// One component drives at most one tweener at a time, held in the tweener field; several
    /// components with the same tweenName form a group that the static methods act on together.
    /// </summary>
    [AddComponentMenu("UITween_OldVersion")]
    public class UITween_OldVersion : MonoBehaviour
    {
        public static bool ShowDebug = true;
        /// <summary>
        /// Each value picks the property that Show and Hide animate and that SetShow, SetTarget and
        /// SetHide write, together with the matching trio of start, target and hide fields.
        /// </summary>
        public enum UITweenType { uiPosition, uiScale, uiRotate, uiRectTransfrom, uiColor }

        public UITweenType tweenType;
        /// <summary>
        /// Group key matched by plain string equality in every static method, so components sharing
        /// a name are shown, hidden or snapped together.
        /// </summary>
        public string tweenName;

        /// <summary>
        /// Used twice in Show: as the tween's own start delay and as the delay of the YILIUIShow
        /// message, so the message goes out when the motion begins.
        /// </summary>
        public float showDelayTime;
        public float hideDelayTime;

        /// <summary>
        /// Duration of one loop in seconds; with several loops the whole run lasts this times the
        /// loop count, plus the delay.
        /// </summary>
        public float showTime = 0.5f;
        public float hideTime = 0.5f;

        public Ease showEase = Ease.Linear;
        /// <summary>
        /// When true, Show eases by showAnimationCurve and ignores showEase; when false the curve
        /// is unused.
        /// </summary>
        public bool useShowAnmation = false;
        public AnimationCurve showAnimationCurve = new AnimationCurve();

        public AnimationCurve hideAnimationgCurve = new AnimationCurve();
        public Ease hideEase = Ease.Linear;
        public bool useHideAnmation = false;

        /// <summary>
        /// Passed to SetUpdate and to every DOVirtual.DelayedCall, so tweens, delays and chained
        /// calls keep running while Time.timeScale is 0.
        /// </summary>
        public bool ignoreTimeScale = true;

        /// <summary>
        /// Loop count given to SetLoops; 1 plays once. With 2 and Yoyo the property goes start to
        /// target and back to start before TweenOver runs. DOTween reads -1 as infinite, and then
        /// OnComplete never fires, so isTweening stays true.
        /// </summary>
        public int showLoopTime = 1;
        public int hideLoopTime = 1;

        public LoopType showLoopType = LoopType.Yoyo;
        public LoopType hideLoopType = LoopType.Yoyo;

        /// <summary>
        /// Start calls Show on this component when autoPlay is set. When autoPlayThisID is also
        /// set, the group show that follows reaches this component again and replaces that first
        /// tween.
        /// </summary>
        public bool autoPlay;
        public bool autoPlayThisID;

        /// <summary>
        /// True from Show or Hide until TweenOver or one of the Set methods clears it;
        /// GetIsTweening reads it for a whole group.
        /// </summary>
        public bool isTweening;
        /// <summary>
        /// When true, the start value is not written first, and the target is applied through
        /// SetRelative as an offset added to the current value.
        /// </summary>
        public bool isRelated;
        /// <summary>
        /// Only affects uiPosition: false tweens RectTransform.anchoredPosition3D, true tweens
        /// transform.localPosition.
        /// </summary>
        public bool isTransfromPosition;
        /// <summary>
        /// Only affects uiColor: false tweens the Graphic's color, true the SpriteRenderer's color.
        /// </summary>
        public bool isSprite;
        /// <summary>
        /// Show and SetTarget set isShow and clear isHide, Hide and SetHide do the reverse;
        /// TweenOver uses them to pick which chain to follow, and the AllThisName methods use them
        /// as guards.
        /// </summary>
        public bool isShow;
        public bool isHide;

        public bool useTweenOverCall = false;//是否使用缓动结束时播放下一个ID的功能
        /// <summary>
        /// Group name started when a Show ends; an empty string disables this chain.
        /// </summary>
        public string ShowOverNextIDToPlayer = string.Empty;
        /// <summary>
        /// Seconds before the chained group starts; 0 makes TweenOver call it at once, inside the
        /// completion callback.
        /// </summary>
        public float ShowOverNextIDToPlayerDelay = 0f;
        public string HideOverNextIDToPlayer = string.Empty;
        public float HideOverNextIDToPlayerDelay = 0f;
        /// <summary>
        /// Chooses whether the group after a show is shown (true) or hidden (false);
        /// HideOverIsUseShow does the same after a hide.
        /// </summary>
        public bool showOverIsUseShow = true;
        public bool HideOverIsUseShow = true;

        /// <summary>
        /// Each property has three values: show-start, show-target and hide. Hide always starts
        /// from the show-target value, so the hide value is the only extra endpoint.
        /// </summary>
        public Vector3 showStartPosition;
        public Vector3 showTargetPosition;
        public Vector3 hidePosition;

        public Vector3 showStartAngle;
        public Vector3 showTargetAngle;
        public Vector3 hideAngle;

        public Vector3 showStartScale;
        public Vector3 showTargetScale;
        public Vector3 hideScale;

        public Vector2 showStartSize;
        public Vector2 showTargetSize;
        public Vector2 hideSize;

        public Color showStartColor;
        public Color showTargetColor;
        public Color hideColor;

        public UITween_OldVersion saveInPlay;

        [Serializable]
        public class TweenOverEvent : UnityEvent { };
        /// <summary>
        /// Raised from TweenOver at the end of every completed Show or Hide, before any chained
        /// group starts.
        /// </summary>
        public TweenOverEvent OnOver = new TweenOverEvent();

        private RectTransform rectTransform;
        private Graphic image;
        /// <summary>
        /// Last tweener created by Show or Hide, kept so the next call can kill it before starting
        /// a new one.
        /// </summary>
        private Tweener tweener;

        [HideInInspector]
        public milaTor.Widget.UITween newVersionTween;

        /// <summary>
        /// Clears any serialized isTweening value and caches the RectTransform, which is null on
        /// objects without one.
        /// </summary>
        private void Awake()
        {
            isTweening = false;
            rectTransform = GetComponent<RectTransform>();
        }

        /// <summary>
        /// Both flags can be true; see autoPlay.
        /// </summary>
        private void Start()
        {
            if (autoPlay)
            {
                Show();
            }

            if (autoPlayThisID)
            {
                ShowTween(tweenName);
            }
        }

        /// <summary>
        /// Caches lazily, so the RectTransform is also found when this runs before Awake, for
        /// example from another component's Awake.
        /// </summary>
        public RectTransform GetRectTrandform()
        {
            if (rectTransform == null)
            {
                rectTransform = GetComponent<RectTransform>();
            }
            return rectTransform;
        }

        /// <summary>
        /// Caches the first Graphic on the object, which covers Image, Text, RawImage and other UI
        /// graphics for color tweens.
        /// </summary>
        public Graphic GetImage()
        {
            if (image == null)
            {
                image = GetComponent<Graphic>();
            }
            return image;
        }

        /// <summary>
        /// Not cached: GetComponent runs on every call, which Show and Hide each make twice in the
        /// sprite color path.
        /// </summary>
        public SpriteRenderer GetSpriteRender()
        {
            return GetComponent<SpriteRenderer>();
        }

        /// <summary>
        /// The guard reads only this component's isShow; if it is already shown, no other member of
        /// the group is shown either, even ones that are hidden.
        /// </summary>
        public void ShowAllThisName()
        {
            if (!isShow)
            {
                ShowTween(tweenName);
            }
        }

        /// <summary>
        /// Mirror of ShowAllThisName, guarded by this component's isHide.
        /// </summary>
        public void HideAllThisName()
        {
            if (!isHide)
            {
                HideTween(tweenName);
            }
        }


        /// <summary>
        /// 显示方法，在Start 中调用
        /// </summary>
        public void Show()
        {
            // Flags are set at once, not when the tween ends, so TweenOver and ShowAllThisName see
            // the new state during the delay too.
            isShow = true;
            isHide = false;

            // SendMessage calls a method of that name on every MonoBehaviour on this GameObject;
            // DontRequireReceiver keeps it silent when none has one.
            DOVirtual.DelayedCall(showDelayTime, () =>
            {
                SendMessage("YILIUIShow", SendMessageOptions.DontRequireReceiver);
            }, ignoreTimeScale);

            // Kills this element's tween still running from an earlier Show or Hide, so only the
            // new one writes the property and ends in TweenOver.
            if (tweener != null) tweener.Kill();
            // Left null if tweenType matches no case, which skips the ease step below.
            tweener = null;
            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    if (!isTransfromPosition)
                    {
                        if (!isRelated)
                        {
                            // Snapping to the start value first makes every Show replay from the
                            // same point, whatever value an earlier tween left.
                            GetRectTrandform().anchoredPosition3D = showStartPosition;
                        }

                        // With isRelated true the target is an offset: from anchoredPosition3D
                        // (100,0,0) and showTargetPosition (50,0,0), the tween ends at (150,0,0).
                        // OnComplete fires only after the last loop.
                        tweener = GetRectTrandform().DOAnchorPos3D(showTargetPosition, showTime).SetDelay(showDelayTime).SetLoops(showLoopTime, showLoopType).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    else
                    {

                        if (!isRelated)
                        {
                            // The local position is measured in the parent's space rather than
                            // from the anchors, so the same numbers can place the element
                            // differently than anchoredPosition3D would.
                            this.transform.localPosition = showStartPosition;//UI 元素局部坐标 canvas.before
                        }
                        tweener = transform.DOLocalMove(showTargetPosition, showTime).SetDelay(showDelayTime).SetLoops(showLoopTime, showLoopType).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;

                case UITweenType.uiRotate:
                    if (!isRelated)
                    {
                        this.transform.localEulerAngles = showStartAngle;
                    }

                    // RotateMode.Fast takes the shortest way and never turns more than 360
                    // degrees, so going from 0 to a target of 270 on one axis rotates by -90.
                    tweener = transform.DOLocalRotate(showTargetAngle, showTime, RotateMode.Fast).SetLoops(showLoopTime, showLoopType).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;

                case UITweenType.uiScale:
                    if (!isRelated)
                    {
                        this.transform.localScale = showStartScale;
                    }
                    // Scale is written to localScale, so a show-start scale of (0,0,0) makes the
                    // element and its children invisible until the tween grows it.
                    tweener = transform.DOScale(showTargetScale, showTime).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetLoops(showLoopTime, showLoopType).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;

                case UITweenType.uiRectTransfrom:
                    if (!isRelated)
                    {
                        GetRectTrandform().sizeDelta = showStartSize;
                    }

                    // sizeDelta is the size beyond what the anchors give, so with stretched
                    // anchors these values are offsets, not full sizes.
                    tweener = GetRectTrandform().DOSizeDelta(showTargetSize, showTime).SetLoops(showLoopTime, showLoopType).SetDelay(showDelayTime).SetRelative(isRelated).SetUpdate(ignoreTimeScale).OnComplete(TweenOver);
                    isTweening = true;
                    break;
                case UITweenType.uiColor:
                    // The color is read from GetImage or GetSpriteRender, so the object needs the
                    // matching component; relative colors add their channels to the current color.
                    if (!isSprite)
                    {
                        if (!isRelated)
                        {
                            GetImage().color = showStartColor;
                        }
                        tweener = GetImage().DOColor(showTargetColor, showTime).SetLoops(showLoopTime, showLoopType).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    else
                    {
                        if (!isRelated)
                        {
                            GetSpriteRender().color = showStartColor;
                        }
                        tweener = GetSpriteRender().DOColor(showTargetColor, showTime).SetLoops(showLoopTime, showLoopType).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;
            }


            // The ease is set after the switch so one place covers all cases. It still takes
            // effect because the tween has not had its first update yet.
            if (tweener != null)
            {
                if (useShowAnmation)
                {
                    tweener.SetEase(showAnimationCurve);
                }
                else
                {
                    tweener.SetEase(showEase);
                }
            }
        }
        /// <summary>
        /// 隐藏方法
        /// </summary>
        public void Hide()
        {
            // As in Show, flags flip at once, so a Hide called mid-show is followed by only the
            // hide chain in TweenOver.
            isShow = false;
            isHide = true;

            DOVirtual.DelayedCall(hideDelayTime, () =>
            {
                SendMessage("YILIUIHide", SendMessageOptions.DontRequireReceiver);
            }, ignoreTimeScale);

            if (tweener != null) tweener.Kill();
            tweener = null;
            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    if (!isTransfromPosition)
                    {
                        if (!isRelated)
                        {
                            // Not relative: Hide first snaps to the show-target value, so the hide
                            // always starts from the shown state even if the show was cut short.
                            GetRectTrandform().anchoredPosition3D = showTargetPosition;
                        }

                        // Relative case: from (150,0,0) with hidePosition (-50,0,0) the element
                        // ends at (100,0,0), undoing the relative show above.
                        tweener = GetRectTrandform().DOAnchorPos3D(hidePosition, hideTime).SetLoops(hideLoopTime, hideLoopType).SetUpdate(ignoreTimeScale).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    else
                    {
                        if (!isRelated)
                        {
                            this.transform.localPosition = showTargetPosition;
                        }
                        tweener = transform.DOLocalMove(hidePosition, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;

                case UITweenType.uiRotate:
                    if (!isRelated)
                    {
                        this.transform.localEulerAngles = showTargetAngle;
                    }
                    // Rotation back to hideAngle also uses Fast, so the same shortest-path rule
                    // applies on the way out.
                    tweener = transform.DOLocalRotate(hideAngle, hideTime, RotateMode.Fast).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;

                case UITweenType.uiScale:
                    if (!isRelated)
                    {
                        this.transform.localScale = showTargetScale;
                    }
                    tweener = transform.DOScale(hideScale, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;

                case UITweenType.uiRectTransfrom:
                    if (!isRelated)
                    {
                        GetRectTrandform().sizeDelta = showTargetSize;
                    }
                    tweener = GetRectTrandform().DOSizeDelta(hideSize, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;

                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        if (!isRelated)
                        {
                            GetImage().color = showTargetColor;
                        }
                        tweener = GetImage().DOColor(hideColor, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    else
                    {
                        if (!isRelated)
                        {
                            GetSpriteRender().color = showTargetColor;
                        }
                        tweener = GetSpriteRender().DOColor(hideColor, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;
            }

            // Ease selection mirrors Show but reads the hide settings.
            if (tweener != null)
            {
                if (useHideAnmation)
                {
                    tweener.SetEase(hideAnimationgCurve);
                }
                else
                {
                    tweener.SetEase(hideEase);
                }
            }
        }
        /// <summary>
        /// Kills and snaps to the show-start value without touching isShow or isHide, unlike
        /// SetTarget and SetHide. Killed tweens do not call OnComplete, so TweenOver, OnOver and
        /// chains do not run; isTweening is cleared by hand.
        /// </summary>
        public void SetShow()
        {
            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    // DOKill on the transform removes every tween whose target is this transform,
                    // including one started on the same object through the RectTransform. False
                    // leaves the value where it stopped before it is overwritten.
                    transform.DOKill(false);
                    if (!isTransfromPosition)
                    {
                        GetRectTrandform().anchoredPosition3D = showStartPosition;
                    }
                    else
                    {
                        this.transform.localPosition = showStartPosition;
                    }
                    isTweening = false;
                    break;
                case UITweenType.uiRotate:
                    transform.DOKill(false);
                    this.transform.localEulerAngles = showStartAngle;
                    isTweening = false;
                    break;
                case UITweenType.uiScale:
                    transform.DOKill(false);
                    this.transform.localScale = showStartScale;
                    isTweening = false;
                    break;
                case UITweenType.uiRectTransfrom:
                    // Kills by target object, so any tween on this RectTransform stops, not only
                    // this component's.
                    DOTween.Kill(GetRectTrandform(), false);
                    GetRectTrandform().sizeDelta = showStartSize;
                    isTweening = false;
                    break;
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        DOTween.Kill(GetImage(), false);
                        GetImage().color = showStartColor;
                        isTweening = false;
                    }
                    else
                    {
                        DOTween.Kill(GetSpriteRender(), false);
                        GetSpriteRender().color = showStartColor;
                        isTweening = false;
                    }
                    break;
            }

        }
        /// <summary>
        /// Snaps to the shown end state and marks it shown, so a later ShowAllThisName does nothing
        /// while HideAllThisName works.
        /// </summary>
        public void SetTarget()
        {
            isShow = true;
            isHide = false;

            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    transform.DOKill(false);
                    if (!isTransfromPosition)
                    {
                        GetRectTrandform().anchoredPosition3D = showTargetPosition;
                    }
                    else
                    {
                        this.transform.localPosition = showTargetPosition;
                    }
                    isTweening = false;
                    break;
                case UITweenType.uiRotate:
                    transform.DOKill(false);
                    this.transform.localEulerAngles = showTargetAngle;
                    isTweening = false;
                    break;
                case UITweenType.uiScale:
                    transform.DOKill(false);
                    this.transform.localScale = showTargetScale;
                    isTweening = false;
                    break;
                case UITweenType.uiRectTransfrom:
                    DOTween.Kill(GetRectTrandform(), false);
                    GetRectTrandform().sizeDelta = showTargetSize;
                    isTweening = false;
                    break;
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        DOTween.Kill(GetImage(), false);
                        GetImage().color = showTargetColor;
                        isTweening = false;
                    }
                    else
                    {
                        DOTween.Kill(GetSpriteRender(), false);
                        GetSpriteRender().color = showTargetColor;
                        isTweening = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// Snaps to the hidden end state and marks it hidden, the inverse of SetTarget.
        /// </summary>
        public void SetHide()
        {
            isShow = false;
            isHide = true;

            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    transform.DOKill(false);
                    if (!isTransfromPosition)
                    {
                        GetRectTrandform().anchoredPosition3D = hidePosition;
                    }
                    else
                    {
                        this.transform.localPosition = hidePosition;
                    }
                    isTweening = false;
                    break;
                case UITweenType.uiRotate:
                    transform.DOKill(false);
                    this.transform.localEulerAngles = hideAngle;
                    isTweening = false;
                    break;
                case UITweenType.uiScale:
                    transform.DOKill(false);
                    this.transform.localScale = hideScale;
                    isTweening = false;
                    break;
                case UITweenType.uiRectTransfrom:
                    DOTween.Kill(GetRectTrandform(), false);
                    GetRectTrandform().sizeDelta = hideSize;
                    isTweening = false;
                    break;
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        DOTween.Kill(GetImage(), false);
                        GetImage().color = hideColor;
                        isTweening = false;
                    }
                    else
                    {
                        DOTween.Kill(GetSpriteRender(), false);
                        GetSpriteRender().color = hideColor;
                        isTweening = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlike ShowAllThisName, this has no guard and restarts the whole group even if this
        /// component is already shown.
        /// </summary>
        public void ShowUIByName()
        {
            ShowTween(tweenName);
        }

        public void HideUIByName()
        {
            HideTween(tweenName);
        }


        /// <summary>
        /// Called when the last loop of a show or hide ends; a tween replaced by a later Show or
        /// Hide is killed first and does not call it.
        /// </summary>
        void TweenOver()
        {
            // Cleared first so OnOver listeners and chained groups already see this component as
            // idle.
            isTweening = false;

            // The field is initialized, so this is normally not null; it still guards against a
            // null value.
            if (OnOver != null)
            {
                OnOver.Invoke();
            }

            // After Show only the show chain can run, and after Hide only the hide chain, because
            // each call sets one of isShow and isHide and clears the other. If the next name
            // equals this tweenName, the group restarts itself after every completion.
            if (useTweenOverCall)
            {
                if (isShow && ShowOverNextIDToPlayer != string.Empty)
                {
                    // A zero delay runs the next group right away, inside this completion
                    // callback; any other value schedules it with the same timescale rule as the
                    // tweens.
                    if (ShowOverNextIDToPlayerDelay != 0)
                    {
                        DOVirtual.DelayedCall(ShowOverNextIDToPlayerDelay, ShowOverPlayNextTween, ignoreTimeScale);
                    }
                    else
                    {
                        ShowOverPlayNextTween();
                    }
                }

                if (isHide && HideOverNextIDToPlayer != string.Empty)
                {
                    if (HideOverNextIDToPlayerDelay != 0)
                    {
                        DOVirtual.DelayedCall(HideOverNextIDToPlayerDelay, HideOverPlayNextTween, ignoreTimeScale);
                    }
                    else
                    {
                        HideOverPlayNextTween();
                    }
                }
            }
        }


        /// <summary>
        ///  ShowOver ShowID  调用
        /// </summary>
        void ShowOverPlayNextTween()
        {
            // The next group is found by name only when this runs, so components spawned during
            // the delay are included.
            if (showOverIsUseShow)
            {
                ShowTween(ShowOverNextIDToPlayer);
            }
            else
            {
                HideTween(ShowOverNextIDToPlayer);
            }
        }

        /// <summary>
        ///   HideOver ShowId 调用
        /// </summary>
        void HideOverPlayNextTween()
        {
            if (HideOverIsUseShow)
            {
                ShowTween(HideOverNextIDToPlayer);
            }
            else
            {
                HideTween(HideOverNextIDToPlayer);
            }
        }
        /// <summary>
        /// FindObjectsOfType skips objects on inactive GameObjects and scans the scene on every
        /// call, so frequent calls cost time in large scenes. A name no component uses does
        /// nothing.
        /// </summary>
        public static void ShowTween(string tweenId)
        {
            UITween_OldVersion[] UITweenArray = FindObjectsOfType<UITween_OldVersion>();

            for (int i = 0; i < UITweenArray.Length; i++)
            {
                if (UITweenArray[i].tweenName == tweenId)
                {
                    UITweenArray[i].Show();
                }
            }
        }
        /// <summary>
        /// Same scan as ShowTween, calling Hide on each match.
        /// </summary>
        public static void HideTween(string tweenId)
        {
            UITween_OldVersion[] UITweenArray = FindObjectsOfType<UITween_OldVersion>();

            for (int i = 0; i < UITweenArray.Length; i++)
            {
                if (UITweenArray[i].tweenName == tweenId)
                {
                    UITweenArray[i].Hide();
                }
            }
        }


        /// <summary>
        /// 制式下一个名字正在播放动画吗
        /// </summary>
        public static bool GetIsTweening(string tweenId)
        {
            // True if any member of the group is still tweening; a name with no matching component
            // gives false.
            UITween_OldVersion[] UITweenArray = FindObjectsOfType<UITween_OldVersion>();

            for (int i = 0; i < UITweenArray.Length; i++)
            {
                if (UITweenArray[i].tweenName == tweenId)
                {
                    if (UITweenArray[i].isTweening)
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// 直接到动画开始状态
        /// </summary>
        public static void SetTweenShow(string tweenId)
        {
            // Snaps each matching component to its show-start value via SetShow, with no animation
            // and no flag change.
            UITween_OldVersion[] UITweenArray = FindObjectsOfType<UITween_OldVersion>();

            for (int i = 0; i < UITweenArray.Length; i++)
            {
                if (UITweenArray[i].tweenName == tweenId)
                {
                    UITweenArray[i].SetShow();
                }
            }
        }
        public static void SetTweenTarget(string tweenId)
        {
            UITween_OldVersion[] UITweenArray = FindObjectsOfType<UITween_OldVersion>();

            for (int i = 0; i < UITweenArray.Length; i++)
            {
                if (UITweenArray[i].tweenName == tweenId)
                {
                    UITweenArray[i].SetTarget();
                }
            }
        }
        public static void SetTweenHide(string tweenId)
        {
            UITween_OldVersion[] UITweenArray = FindObjectsOfType<UITween_OldVersion>();

            for (int i = 0; i < UITweenArray.Length; i++)
            {
                if (UITweenArray[i].tweenName == tweenId)
                {
                    UITweenArray[i].SetHide();
                }
            }
        }

        /// <summary>
        /// Copies every setting to a milaTor.Widget.UITween on the same object; this component is
        /// kept. Running it again copies into the same target without adding another.
        /// </summary>
        [ContextMenu("ChangeToNewVersion")]
        public void ChangeToNewVersion()
        {
            // The reference is a serialized public field, so the added component is reused on
            // later runs, even across editor sessions.
            if (newVersionTween == null)
            {
                newVersionTween = this.gameObject.AddComponent<milaTor.Widget.UITween>();
            }

            // Mapped value by value through the case names, so the new enum's order does not have
            // to match this one.
            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiPosition;
                    break;
                case UITweenType.uiScale:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiScale;
                    break;
                case UITweenType.uiRotate:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiRotate;
                    break;
                case UITweenType.uiRectTransfrom:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiRectTransfrom;
                    break;
                case UITweenType.uiColor:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiColor;
                    break;
            }
            // Plain field copies; OnOver listeners and saveInPlay are not part of the copy.
            newVersionTween.tweenName = tweenName;

            newVersionTween.showTime = showTime;
            newVersionTween.hideTime = hideTime;

            newVersionTween.showDelayTime = showDelayTime;
            newVersionTween.hideDelayTime = hideDelayTime;

            newVersionTween.showEase = showEase;
            newVersionTween.useShowAnmation = useShowAnmation;
            newVersionTween.useHideAnmation = useHideAnmation;
            // AnimationCurve is a class, so both components point at the same curve objects in
            // memory after this assignment.
            newVersionTween.showAnimationCurve = showAnimationCurve;

            newVersionTween.hideAnimationgCurve = hideAnimationgCurve;
            newVersionTween.hideEase = hideEase;
            newVersionTween.ignoreTimeScale = ignoreTimeScale;
            newVersionTween.showLoopTime = showLoopTime;
            newVersionTween.showLoopType = showLoopType;
            newVersionTween.hideLoopTime = hideLoopTime;
            newVersionTween.hideLoopType = hideLoopType;

            //原版缓动
            newVersionTween.autoPlay = autoPlay;
            newVersionTween.autoPlayThisID = autoPlayThisID;
            // Runtime state is copied as well, including isTweening, isShow and isHide.
            newVersionTween.isTweening = isTweening;
            newVersionTween.isRelated = isRelated;
            newVersionTween.isTransfromPosition = isTransfromPosition;
            newVersionTween.isSprite = isSprite;
            newVersionTween.isShow = isShow;
            newVersionTween.isHide = isHide;

            //链接缓动
            newVersionTween.useTweenOverCall = useTweenOverCall;
            newVersionTween.ShowOverNextIDToPlayer = ShowOverNextIDToPlayer;
            newVersionTween.HideOverNextIDToPlayer = HideOverNextIDToPlayer;
            newVersionTween.ShowOverNextIDToPlayerDelay = ShowOverNextIDToPlayerDelay;
            newVersionTween.HideOverNextIDToPlayerDelay = HideOverNextIDToPlayerDelay;
            newVersionTween.showOverIsUseShow = showOverIsUseShow;
            newVersionTween.HideOverIsUseShow = HideOverIsUseShow;
            
            //数据
            newVersionTween.showStartPosition = showStartPosition;
            newVersionTween.showTargetPosition = showTargetPosition;
            newVersionTween.hidePosition = hidePosition;
            newVersionTween.showStartAngle = showStartAngle;
            newVersionTween.showTargetAngle = showTargetAngle;
            newVersionTween.hideAngle = hideAngle;
            newVersionTween.showStartScale = showStartScale;
            newVersionTween.showTargetScale = showTargetScale;
            newVersionTween.hideScale = hideScale;
            newVersionTween.showStartSize = showStartSize;
            newVersionTween.showTargetSize = showTargetSize;
            newVersionTween.hideSize = hideSize;
            newVersionTween.showStartColor = showStartColor;
            newVersionTween.showTargetColor = showTargetColor;
            newVersionTween.hideColor = hideColor;
        }

    }
}
