/// <summary>The free prize-wheel spin, offered once each calendar day.</summary>
public static class DailyLotteryReward
{
    /// <summary>True the first time it is read on a day; the spin is then offered.</summary>
    public static bool IsLotteryAvailable
    {
        get { return DailyBonusControl.FirstTimeToday("DailyLotteryDay"); }
    }
}
