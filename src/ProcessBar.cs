/*
 * Drives a progress value from 0 to 1 onto any assigned UI indicators: image fill, local position,
 * rotation, scale, canvas group alpha and color. Fill rounds the requested value into
 * targetProcess. Update keeps stepping currentProces toward it through FreshProcess, which passes
 * the result to ShowProcess to update the indicators. The first refresh, edit mode and
 * withoutTween all jump straight to the target instead of animating.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class ProcessBar : MonoBehaviour
{
    [SerializeField][Range(0f, 1f)]
    private float targetProcess;
    public bool withoutTween;
    public bool useLerp;

    public Image slotImage;
    public Transform positionIndicator;
    public Vector3 startPosition;
    public Vector3 endPosition;
    public Transform rotationIndicator;
    public Vector3 startEuler;
    public Vector3 endEuler;
    public Transform scaleIndicator;
    public Vector3 startScale;
    public Vector3 endScale;
    public Image colorIndication;
    public Color startColor;
    public Color endColor;
    public CanvasGroup canvasGroupAlphaIndication;

    [SerializeField]
    private float currentProces=-1f;
    public float tweenMoveSpeed=100f;


    public float unit = 0.001f;

    public Vector2 fillAcountRange = new Vector2(0, 1);
    public Vector2 alphaValues = new Vector2(0, 1);
    public void Fill(float value)
    {
        if (unit <= 0)
        {
            unit = 0.001f;
        }
        // Snaps to the nearest multiple of unit: with unit 0.001, 0.12345 becomes 123 units, so
        // 0.123.
        targetProcess = unit * Mathf.RoundToInt(value / unit);
        FreshProcess();
    }
    public void Update()
    {
        // With tweening on this refreshes every frame even at rest; with withoutTween it refreshes
        // only while the two values differ.
        if (!withoutTween || currentProces != targetProcess)
        {
            FreshProcess();
        }

    }
    public void FreshProcess()
    {


        if (currentProces<0 || withoutTween|| !Application.isPlaying)
        {
            currentProces = targetProcess;

        }else
        if (useLerp)
        {
            currentProces = Mathf.Lerp(currentProces, targetProcess, tweenMoveSpeed *Time.unscaledDeltaTime);
        }
        else
        {
            // Moves at most tweenMoveSpeed per second; with the default 100 and a 0.016 s frame
            // the step is 1.6, more than the whole 0 to 1 range, so the target is reached in one
            // frame.
            currentProces = Mathf.MoveTowards(currentProces, targetProcess, tweenMoveSpeed * Time.unscaledDeltaTime);
        }
        ShowProcess(currentProces);
    }
    /// <summary>
    /// Each Lerp clamps its value to 0..1, so indicators stay between their start and end settings
    /// even for out-of-range progress.
    /// </summary>
    public void ShowProcess(float value)
    {
        if(slotImage!=null)
            slotImage.fillAmount = Mathf.Lerp(fillAcountRange.x, fillAcountRange.y, value);
        if (positionIndicator != null)
            positionIndicator.localPosition = Vector3.Lerp(startPosition, endPosition, value);
        if (rotationIndicator != null)
            rotationIndicator.localEulerAngles = Vector3.Lerp(startEuler, endEuler, value);
        if (scaleIndicator != null)
            scaleIndicator.localScale = Vector3.Lerp(startScale, endScale, value);
        if (canvasGroupAlphaIndication != null)
            canvasGroupAlphaIndication.alpha = Mathf.Lerp(alphaValues.x, alphaValues.y, value);
        if (colorIndication != null)
            colorIndication.color = Color.Lerp(startColor, endColor, value);

    }

    //old api wrapper
    public static void Fill(ProcessBar item, float value)
    {
        if (item == null)
            return ;
        item.Fill(value);

    }
    public static void Fill(ProcessBar[] list, float value)
    {
        if (list == null|| list.Length==0)
            return ;
        for (int i = 0; i < list.Length; i++)
        {
             Fill(list[i], value);
        }
    }
    public static void Fill(List<ProcessBar> list, float value)
    {
        if (list == null || list.Count== 0)
            return;
        Fill(list.ToArray(), value);
    }

}
