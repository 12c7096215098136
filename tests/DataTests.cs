using GameDataEditor;
using Xunit;

/// <summary>The progress rules the screens rest on: saved values, medal tiers, missing records.</summary>
public class DataTests : HostTest
{
    [Fact]
    public void SavedValueWinsOverTheTableAndLastsAReload()
    {
        var car = GDEDataExtensions.TryGetCustom<GDECarData>("car2");
        Assert.False(car.isunlock);
        Assert.Equal(0, car.nowLevel);
        car.isunlock = true;
        car.nowLevel = 3;
        car.nowpaint = car.paint_list[2];

        var again = GDEDataExtensions.TryGetCustom<GDECarData>("car2");
        Assert.True(again.isunlock);
        Assert.Equal(3, again.nowLevel);
        Assert.Equal("car2_Paint3", again.nowpaint.Key);
    }

    [Fact]
    public void ChosenLevelAndCarAreOneValueUnderBothNames()
    {
        Main.Sington().nowLevel = 5;
        Main.Sington().GetUserData().nowcar = "car3";
        Assert.Equal(5, Main.Sington().GetUserData().nowlevel);
        Assert.Equal("car3", Main.Sington().nowCar);
    }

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

    [Fact]
    public void MissingRecordsReadAsEmpty()
    {
        Assert.Null(GDEDataExtensions.TryGetCustom<GDELevelDataData>("level41"));
        Assert.True(Main.GetLevelData(41).IsNullOrEmpty());
        Assert.False(Main.GetLevelData(40).IsNullOrEmpty());
        var cars = GDEDataExtensions.GetDataList<GDECarData>();
        Assert.Equal("car10", cars[9].Key);
        Assert.Equal(-1, cars.GetElementIndex("car11"));
    }
}
