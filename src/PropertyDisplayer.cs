/*
 * Shows a current, a target and a max value both as formatted text and as ProcessBar fills, where
 * each bar receives its value divided by fullValue. The two-value Fill can color the target
 * graphics by whether the value rises or falls. In that mode it swaps which bar shows which ratio
 * when the target is not above the current. Text is built from headerStr, the number formatted by
 * ValueToStringWithFormatCheck and trailStr, whose {0} placeholder is filled with fullValue.
 * Static overloads apply the same calls to every element of an array or list.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class PropertyDisplayer : MonoBehaviour
{
    [SerializeField]
    private string _trailStr;

    [Header("Max State")]
    public float maxValue;
    public Text maxInfoText;
    public ProcessBar max;

    [Header("Target State")]
    public float targetValue;
    public Text targetInfoText;
    public ProcessBar target;

    [Header("Current State")]
    public float currentValue;
    public Text currentInfoText;
    public ProcessBar current;

    [Header("Property State Color")]
    public bool autoChageStateColor;
    public float fullValue=1;
    public string headerStr = string.Empty;
    public string valueStringForamt= "D1";
    public Color increaseStateColor=Color.green;
    public Color decreaseStateColor=Color.red;
    public List<Graphic>targetValueGraphics = new List<Graphic>();
    /// <summary>
    /// When the trailing text holds {0} it is formatted with fullValue in the same number format,
    /// so a trail of "/{0}" with fullValue 100 and format D1 reads "/100".
    /// </summary>
    public string trailStr
    {
        get
        {
            if (_trailStr.Contains("{0}"))
            {
                return string.Format(_trailStr, ValueToStringWithFormatCheck(fullValue, valueStringForamt));

            }
            return _trailStr;
        }
        set
        {
            _trailStr = value;
        }
    }
    public void SetTargetColor(Color color)
    {
        for (int i = 0; i < targetValueGraphics.Count; i++)
        {
            targetValueGraphics[i].color = color;
        }
    }
    public void Fill(float currentValue)
    {
        this.currentValue = currentValue;
        FillInfoValue(currentInfoText, currentValue);
        // The bar gets a ratio: currentValue 40 with fullValue 100 fills it to 0.4.
        Fill(current,currentValue / fullValue);
    }
    public void Fill(float currentValue,float targetValue)
    {
        this.targetValue = targetValue;
        // A rising target, or color mode off, fills each bar with its own value; this path also
        // updates currentValue and the current text through the single-value Fill.
        if (targetValue > currentValue || !autoChageStateColor) {
            Fill(currentValue);
            FillInfoValue(targetInfoText, targetValue);
            Fill(target, targetValue / fullValue);

        }else
        {
            // Otherwise the texts keep their own values but the bars swap: current 50, target 30
            // and fullValue 100 put 0.3 on the current bar and 0.5 on the target bar.
            FillInfoValue(currentInfoText, currentValue);
            FillInfoValue(targetInfoText, targetValue);
            Fill(current,targetValue / fullValue);
            Fill(target,  currentValue / fullValue);
        }
        if (autoChageStateColor)
        {
            // An equal target counts as an increase, even though it went through the swapped
            // branch above.
            SetTargetColor(targetValue >= currentValue ? increaseStateColor : decreaseStateColor);
        }
    }
    public void Fill(float currentValue, float targetValue,float maxValue)
    {
        this.maxValue = maxValue;
        Fill(currentValue, targetValue);
        Fill(max,maxValue / fullValue);
        FillInfoValue(maxInfoText, maxValue);
    }
    public void FillInfoValue(Text text,float value)
    {
        if (text != null)
        {
            text.text =  headerStr +ValueToStringWithFormatCheck(value, valueStringForamt)+trailStr;
        }
    }
    public static string ValueToStringWithFormatCheck(float value, string valueFormat)
    {
        string result = string.Empty;
        if (!string.IsNullOrEmpty(valueFormat))
        {
            if (RequireIntFormat(valueFormat))
            {
                // Integer specifiers such as D1 are not accepted by float formatting, so the value
                // is cast to int first, which truncates toward zero: 3.9 with D1 shows as "3".
                result =( (int)value).ToString(valueFormat);
            }
            else
            {
                result = value.ToString(valueFormat);
            }
        }
        else
        {
            // A null or empty format falls back to the default float text.
            result = value.ToString();
        }
        return result;
    }
    /// <summary>
    /// Any D or d anywhere in the format string selects the integer path.
    /// </summary>
    public static bool RequireIntFormat(string valueFormat) { return valueFormat.Contains("D") || valueFormat.Contains("d"); }
    //method wrapper
    private void Fill(ProcessBar bar,float value)
    {
        if (bar != null) { 
            bar.Fill(value); }
    }
    public static void SetFullValue(List<PropertyDisplayer> displayer, float fullValue)
    {
        if (displayer == null || displayer.Count == 0)
            return ;
        SetFullValue(displayer.ToArray(), fullValue);
    }
    public static void SetFullValue(PropertyDisplayer[] displayer, float fullValue)
    {
        if (displayer == null || displayer.Length == 0)
            return;
        for (int i = 0; i < displayer.Length; i++)
        {
             displayer[i].fullValue=fullValue;
        }
    }
    public static void Fill(List<PropertyDisplayer> displayer,float currentValue)
    {
        if (displayer == null || displayer.Count == 0)
            return ;
        // The list is copied to an array so list and array callers share one loop.
        Fill(displayer.ToArray(), currentValue);
    }
    public static void Fill(PropertyDisplayer[] displayer, float currentValue)
    {
        if (displayer == null || displayer.Length == 0)
            return ;
        for (int i = 0; i < displayer.Length; i++)
        {
            // A null element is logged with its index and the game time, and the loop carries on
            // with the remaining elements.
            if (displayer[i] != null)
            {
                displayer[i].Fill(currentValue);
            }
            else
                Debug.LogError("Null Element Index "+i+" --> Time "+Time.time);
        }
    }
    public static void Fill(List<PropertyDisplayer> displayer, float currentValue,float targetValue)
    {
        if (displayer == null || displayer.Count == 0)
            return;
        Fill(displayer.ToArray(), currentValue,targetValue);
    }
    public static void Fill(PropertyDisplayer[] displayer, float currentValue, float targetValue)
    {
        if (displayer == null || displayer.Length == 0)
            return;
        for (int i = 0; i < displayer.Length; i++)
        {
            if (displayer[i] != null)
            {
                displayer[i].Fill(currentValue,targetValue);
            }
            else
                Debug.LogError("Null Element Index " + i + " --> Time " + Time.time);
        }
    }
    public static void Fill(List<PropertyDisplayer> displayer, float currentValue, float targetValue,float maxValue)
    {
        if (displayer == null || displayer.Count == 0)
            return ;
        Fill(displayer.ToArray(), currentValue,targetValue,maxValue);
    }
    public static void Fill(PropertyDisplayer[] displayer, float currentValue, float targetValue, float  maxValue)
    {
        if (displayer == null || displayer.Length == 0)
            return ;
        for (int i = 0; i < displayer.Length; i++)
        {
            if (displayer[i] != null)
            {
                displayer[i].Fill(currentValue, targetValue,maxValue);
            }
            else
                Debug.LogError("Null Element Index " + i + " --> Time " + Time.time);
        }
    }


}
