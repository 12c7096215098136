using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The current page of maxPage pages: shown as "n/max" on pageText, and, when content is set, by
/// moving content one pageStep back per page so the page is in view.
/// </summary>
public class PageSelect : MonoBehaviour
{
    public int maxPage;
    public Text pageText;
    public RectTransform content;
    public Vector3 pageStep;

    public void SetAndClampNowPageIndex(int index)
    {
        int nowPageIndex = Mathf.Clamp(index, 0, System.Math.Max(maxPage - 1, 0));
        if (pageText != null)
        {
            pageText.text = (nowPageIndex + 1) + "/" + maxPage;
        }
        if (content != null)
        {
            content.anchoredPosition3D = -pageStep * nowPageIndex;
        }
    }
}
