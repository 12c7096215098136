using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The result rows of GameOver. ShowInfo, SetCheckFlag and SetIcon fill them; Show then counts each
/// row's number up from 0 in turn and shows its tick if the goal was met, then calls back. Time
/// shows as mm:ss against the target, stars and mission points as n/m, coins and score as numbers.
/// It runs on unscaled time, since the results freeze the time scale.
/// </summary>
public class AdditionResultReward : MonoBehaviour
{
    [Serializable]
    public class Row
    {
        public ResultInfoDetailType type;
        public Text valueText;
        /// <summary>
        /// The tick shown when the goal was met (optional).
        /// </summary>
        public GameObject checkFlag;
        /// <summary>
        /// The row's icon, e.g. the medal on the coin row (optional).
        /// </summary>
        public Image icon;

        [NonSerialized] public float value;
        [NonSerialized] public float target;
        [NonSerialized] public bool isChecked;
    }

    /// <summary>
    /// Shown in this order.
    /// </summary>
    public List<Row> rows = new List<Row>();
    /// <summary>
    /// Seconds each row counts up.
    /// </summary>
    public float countTime = 0.5f;

    /// <summary>
    /// Clears the texts and hides the ticks. Values and tick states are kept.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].valueText != null)
            {
                rows[i].valueText.text = string.Empty;
            }
            if (rows[i].checkFlag != null)
            {
                rows[i].checkFlag.SetActive(false);
            }
        }
    }

    public void ShowInfo(ResultInfoDetailType type, float value, float target)
    {
        Row row = GetRow(type);
        if (row != null)
        {
            row.value = value;
            row.target = target;
        }
    }

    public void SetCheckFlag(ResultInfoDetailType type, bool flag)
    {
        Row row = GetRow(type);
        if (row != null)
        {
            row.isChecked = flag;
        }
    }

    public void SetIcon(ResultInfoDetailType type, Sprite sprite)
    {
        Row row = GetRow(type);
        if (row != null && row.icon != null)
        {
            row.icon.sprite = sprite;
        }
    }

    /// <summary>
    /// Without animateCoins the coin row shows its number at once.
    /// </summary>
    public void Show(bool animateCoins, float delay, Action onDone)
    {
        StartCoroutine(ShowRows(animateCoins, delay, onDone));
    }

    IEnumerator ShowRows(bool animateCoins, float delay, Action onDone)
    {
        for (float t = 0; t < delay; t += Time.unscaledDeltaTime)
        {
            yield return null;
        }
        for (int i = 0; i < rows.Count; i++)
        {
            Row row = rows[i];
            if (row.type != ResultInfoDetailType.TotalReward || animateCoins)
            {
                for (float t = 0; t < countTime; t += Time.unscaledDeltaTime)
                {
                    SetText(row, row.value * t / countTime);
                    yield return null;
                }
            }
            SetText(row, row.value);
            if (row.checkFlag != null)
            {
                row.checkFlag.SetActive(row.isChecked);
            }
        }
        if (onDone != null)
        {
            onDone();
        }
    }

    Row GetRow(ResultInfoDetailType type)
    {
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].type == type)
            {
                return rows[i];
            }
        }
        return null;
    }

    static void SetText(Row row, float value)
    {
        if (row.valueText == null)
        {
            return;
        }
        switch (row.type)
        {
            case ResultInfoDetailType.TimeSeperateInfo:
                row.valueText.text = InGameUI.GetTimeText(value) + "/" + InGameUI.GetTimeText(row.target);
                break;
            case ResultInfoDetailType.StarReward:
            case ResultInfoDetailType.MissionCountReward:
                row.valueText.text = (int)value + "/" + (int)row.target;
                break;
            default:
                row.valueText.text = ((int)value).ToString();
                break;
        }
    }
}
