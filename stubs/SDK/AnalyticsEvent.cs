// Stand-in for the analytics wrapper (AnalyticsEvent): no analytics service; events are dropped.
using UnityEngine;

public class AnalyticsEvent : MonoBehaviour
{
    /// <summary>Tag subclasses pass on to purchase analytics.</summary>
    public string analyticsKeyWord;

    public static void LogEvent(string eventName, string param1, string param2, int value)
    {
    }
}
