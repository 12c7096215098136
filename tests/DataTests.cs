/*
 * Checks through Main.Sington that a second AddMedal for index 0 moves that entry from tier 2 into
 * tier 1, beside index 2's tier-3 medal.
 */
using Xunit;

/// <summary>Medal tiers of the saved progress.</summary>
public class DataTests : HostTest
{
    [Fact]
    public void MedalsMoveBetweenTiers()
    {
        var main = Main.Sington();
        main.AddMedal(0, 2);
        main.AddMedal(2, 3);
        main.AddMedal(0, 1);
        var user = main.GetUserData();
        Assert.Equal(4, user.totalMedal);
        Assert.Equal(1, user.medal1st);
        Assert.Equal(0, user.medal2st);
        Assert.Equal(1, user.medal3st);
    }
}
