using milaTor.Widget;

/// <summary>The top bar widget's actions.</summary>
public class TopBarW
{
    public static readonly TopBarW instance = new TopBarW();

    /// <summary>Opens the DailyPanel over the current panels.</summary>
    public void OnDailyClick()
    {
        WidgetManager.Instance.Push(WidgetName.DailyPanel, true, false, false, false, true);
    }
}
