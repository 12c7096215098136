/*
 * Plays the game through Run scripts of steps such as click a named object, wait some seconds,
 * drag a list by a count or load a scene, then reads shown text, visibility, transforms and
 * GameDataEditor records to check car browsing and buying, engine and nitro upgrades, paint and
 * wheel parts, level selection, fades, tweens and saved progress. The small static helpers read a
 * record by key, the loaded scene name and a world position, and OpenCustom opens one custom tab.
 * Most tests start from the state the first test checks: the Grage scene, car1 chosen and 1000
 * coins.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The garage, the level select and saved progress, played through the host as a player does.</summary>
public class GarageTests : HostTest
{
    /// <summary>
    /// Tests change fields on the record this returns (isunlock, score, nowLevel) and then usually
    /// reload the scene, so the game reads the changed values.
    /// </summary>
    static T Record<T>(string key) where T : IGDEData, new()
    {
        return GDEDataExtensions.TryGetCustom<T>(key);
    }

    /// <summary>
    /// The names compared against include Grage, Loading, Level, Cover and LevelPageFix.
    /// </summary>
    static string Scene
    {
        get { return Application.loadedLevelName; }
    }

    static Vector3 PositionOf(string name)
    {
        // Used to check where GarageCamera stands in each garage view.
        return Host.Find(name).transform.position;
    }

    /// <summary>Opens a custom panel from the overview: the custom button, then that tab once the switch is over.</summary>
    static void OpenCustom(string tab)
    {
        // Each 0.6 s wait lets the view switch run its course before the next step clicks or
        // reads.
        Run("click CustomButton", "wait 0.6", "click " + tab, "wait 0.6");
    }

    [Fact]
    public void GarageOpensShowingCar1WithItsStats()
    {
        // Car 1 is the first of ten cars (1/10), and its Speed, Nos and Stable stats read 30, 25
        // and 28.
        Assert.Equal("Grage", Scene);
        Assert.Equal("Car 1", TextOf("CarName"));
        Assert.Equal("1/10", TextOf("CarPage"));
        Assert.Equal("30", TextOf("Speed"));
        Assert.Equal("25", TextOf("Nos"));
        Assert.Equal("28", TextOf("Stable"));
        // The chosen car's model is shown as an instantiated copy, hence the (Clone) suffix.
        Assert.True(Shown("car1(Clone)"));
    }

    [Fact]
    public void LoadingSceneReachesTheLevel()
    {
        // Play opens level select, level1 picks the level and Start begins loading; one second
        // later the Loading scene is up.
        Run("click Play", "click level1", "click Start", "wait 1");
        Assert.Equal("Loading", Scene);
        var progress = new List<string>();
        // Samples the loading text every 0.03 s for at most 90 steps (2.7 s) or until the scene
        // changes, so a 60% reading is caught and the loop cannot run forever.
        for (int i = 0; i < 90 && Scene == "Loading"; i++)
        {
            progress.Add(TextOf("LoadingText"));
            Run("wait 0.03");
        }
        Assert.Contains("60%", progress);
        Assert.Equal("Level", Scene);
        // The level picked in the garage is the one the Level scene plays.
        Assert.Equal("level1", InGame.single.nowLevelData.Key);
    }

    [Fact]
    public void BrowsingStepsThroughTheCarsShowingTheChosenOne()
    {
        Run("click Right");
        Assert.Equal("Car 2", TextOf("CarName"));
        Assert.Equal("2/10", TextOf("CarIndex"));
        // For car2 each stat is shown with the value after the next upgrade beside it: speed 33
        // then 36, nitro 27 then 30.
        Assert.Equal(new[] { "33", "36", "27", "30", "30" }, new[] { "Speed", "SpeedNext", "Nos", "NosNext", "Stable" }.Select(TextOf));
        Assert.True(Shown("car2(Clone)"));
        Assert.False(Shown("car1(Clone)"));
        // car2 starts locked, so its unlock price of 1500 is shown.
        Assert.Equal("1500", TextOf("CarLock/UnlockCar/CarPrice"));

        // Dragging back two cars from car2 wraps past the first car to the last, car10, and
        // dragging forward one wraps from car10 to car1.
        Run("drag CarList -2");
        Assert.Equal("Car 10", TextOf("CarName"));
        Assert.Equal("13500", TextOf("CarPrice"));
        Run("drag CarList 1", "wait 0.4");
        Assert.Equal("Car 1", TextOf("CarName"));
        Assert.Equal("1/10", TextOf("CarPage"));
        // car1 is unlocked, so after the 0.4 s switch it shows no unlock button.
        Assert.False(Shown("UnlockCar"));
    }

    [Fact]
    public void UnlockingACarPaysItsPriceOrSaysThereAreTooFewCoins()
    {
        // Leaves only car2 and car3 locked, so buying those two later removes the unlock-all
        // offer.
        for (int i = 4; i <= 10; i++)
        {
            Record<GDECarData>("car" + i).isunlock = true;
        }
        // The reload makes the garage read the changed flags; at the starting 1000 coins, car2's
        // 1500 price is refused and nothing is spent.
        Run("load Grage", "wait 0.2", "click Right", "click UnlockCar");
        Assert.Equal("Not enough coins!", TextOf("DialogText"));
        Assert.Equal(1000, User.coin);
        Assert.False(Record<GDECarData>("car2").isunlock);

        User.coin = 1500;
        // OK closes the dialog; 1500 coins buy car2 exactly, leaving 0.
        Run("click OK", "click UnlockCar", "wait 0.4");
        Assert.Equal(0, User.coin);
        Assert.True(Record<GDECarData>("car2").isunlock);
        Assert.False(Shown("UnlockCar"));
        // The unlock-all offer stays while car3 is still locked.
        Assert.True(Shown("UnlockAllCars"));

        // Play on the locked car3 asks to unlock it instead of opening level select; Cancel then
        // switches to car1 and opens level select.
        Run("click Right", "click Play");
        Assert.Equal("Unlock this vehicle?", TextOf("DialogText"));
        Run("click Cancel");
        Assert.Equal("Car 1", TextOf("CarName"));
        Assert.True(Shown("LevelSelectPanel"));

        User.coin = 3000;
        // LevelBack closes level select and two Rights from car1 reach car3 again; the dialog's
        // Unlock takes all 3000 coins, makes car3 the current car and goes on to level select.
        Run("click LevelBack", "click Right", "click Right", "click Play", "click DialogPanel/Unlock");
        Assert.Equal(0, User.coin);
        Assert.Equal("car3", User.nowcar);
        Assert.True(Record<GDECarData>("car3").isunlock);
        Assert.True(Shown("LevelSelectPanel"));
        // With every car unlocked, the unlock-all offer is gone.
        Assert.False(Shown("UnlockAllCars"));
    }

    [Fact]
    public void EngineUpgradesPayAndEquipUpToTheLastLevel()
    {
        // Each engine upgrade here costs 500: 10000 becomes 9500 after one, and 6500 after seven.
        User.coin = 10000;
        OpenCustom("EngineButton");
        Assert.Equal("0/8", TextOf("EngineLevel"));
        Run("click UpgradeEngine");
        Assert.Equal(9500, User.coin);
        // Level 1 of 8 raises car1's speed from 30 to 32, and the next level would give 34.
        Assert.Equal(new[] { "1/8", "32", "34", "32" }, new[] { "EngineLevel", "EngineSpeed", "EngineSpeedNext", "Speed" }.Select(TextOf));
        var car = Record<GDECarData>("car1");
        Assert.Equal(1, car.nowLevel);
        // An upgrade equips the matching item of engine_list (level 1 gives car1_Engine2) and
        // marks that item unlocked.
        Assert.Equal("car1_Engine2", car.nowEngine.Key);
        Assert.True(Record<GDEItemData>("car1_Engine2").isunlock);

        // Five more clicks reach level 6, and UpgradeFull still sits at scale 1.
        Run(Enumerable.Repeat("click UpgradeEngine", 5).Concat(new[] { "wait 0.6" }).ToArray());
        Assert.Equal(1f, Host.Find("UpgradeFull").transform.localScale.x);
        // The next click reaches level 7, the top (7/8, current and next speed both 44), and
        // UpgradeFull starts to grow.
        Run("click UpgradeEngine");
        Assert.True(Host.Find("UpgradeFull").transform.localScale.x > 1);
        Assert.Equal(new[] { "7/8", "44", "44" }, new[] { "EngineLevel", "EngineSpeed", "EngineSpeedNext" }.Select(TextOf));
        // Another click at the top is refused: coins stay 6500 and the engine stays car1_Engine8.
        Run("click UpgradeEngine");
        Assert.Equal(6500, User.coin);
        Assert.Equal(7, Record<GDECarData>("car1").nowLevel);
        Assert.Equal("car1_Engine8", Record<GDECarData>("car1").nowEngine.Key);
    }

    [Fact]
    public void NitroUpgradesPayAndEquipUpToTheLastLevel()
    {
        User.coin = 10000;
        OpenCustom("NosButton");
        // At nitro level 0, NosSpeed reads 30 going to 31, and the car's Nos stat 25 going to 28.
        Assert.Equal(new[] { "0/8", "30", "31", "25", "28" }, new[] { "NosLevel", "NosSpeed", "NosSpeedNext", "Nos", "NosNext" }.Select(TextOf));
        Run("click UpgradeNos");
        Assert.Equal(9500, User.coin);
        Assert.Equal(new[] { "1/8", "31", "32", "28", "31" }, new[] { "NosLevel", "NosSpeed", "NosSpeedNext", "Nos", "NosNext" }.Select(TextOf));
        Assert.Equal("car1_Nos2", Record<GDECarData>("car1").nowNos.Key);
        Assert.True(Record<GDEItemData>("car1_Nos2").isunlock);

        // Six of these clicks are charged and reach the top; the seventh is refused, so seven
        // upgrades in all cost 7 × 500 = 3500.
        Run(Enumerable.Repeat("click UpgradeNos", 7).ToArray());
        Assert.Equal(6500, User.coin);
        Assert.Equal(new[] { "7/8", "46", "46" }, new[] { "NosLevel", "Nos", "NosNext" }.Select(TextOf));
        // The nitro level is kept apart from the engine's nowLevel, in nowNosLevel.
        Assert.Equal(7, Record<GDECarData>("car1").nowNosLevel);
        Assert.Equal("car1_Nos8", Record<GDECarData>("car1").nowNos.Key);
    }

    /// <summary>Paint and wheels: the same list rules over the car's paint_list and wheel_list.</summary>
    [Theory]
    [InlineData("Paint", "PaintButton", "PaintList")]
    [InlineData("Wheel", "WheelButton", "WheelList")]
    public void CustomItemsEquipWhenUnlockedAndOnlyPreviewWhenLocked(string part, string tab, string list)
    {
        string first = "car1_" + part + "1", second = "car1_" + part + "2";
        // equipped reads the car's saved part; previewed reads the temp part the garage shows
        // while choosing.
        System.Func<string> equipped = () => part == "Paint" ? Record<GDECarData>("car1").nowpaint.Key : Record<GDECarData>("car1").nowwheel.Key;
        System.Func<string> previewed = () => part == "Paint" ? Record<GDECarData>("car1").temppaint.Key : Record<GDECarData>("car1").tempwheel.Key;
        // The name of the third active cell in the scroller; the list opens with the second item
        // there.
        System.Func<string> snapped = () => Host.Find(list).GetComponent<EnhancedUI.EnhancedScroller.EnhancedScroller>().activeCellViews[2].name;

        OpenCustom(tab);
        Assert.Equal(second, snapped());
        // The second item starts locked, so clicking it only previews it: the temp part changes
        // and the equipped part stays the first.
        Run("click " + second);
        Assert.Equal(second, previewed());
        Assert.Equal(first, equipped());

        // Leaving with an unbought preview asks whether to give it up; OK resets the preview to
        // the equipped item and returns to the custom menu.
        Run("click MenuButton");
        Assert.Equal("Give up customizing your vehicle?", TextOf("DialogText"));
        Run("click OK", "wait 0.6");
        Assert.Equal(first, previewed());
        Assert.Equal(first, equipped());
        Assert.True(Shown("CustomMenuText"));

        // This time the dialog's Unlock buys the previewed item, equips it, marks it unlocked and
        // hides its Lock overlay.
        Run("click " + tab, "wait 0.6", "click " + second, "click MenuButton", "click DialogPanel/Unlock");
        Assert.Equal(second, equipped());
        Assert.True(Record<GDEItemData>(second).isunlock);
        Assert.False(Shown(second + "/Lock"));

        // Dragging one cell back equips the first item at once, since it is unlocked; clicking the
        // now-unlocked second item equips it with no dialog.
        Run("drag " + list + " -1");
        Assert.Equal(first, equipped());
        Run("click " + second);
        Assert.Equal(second, equipped());
    }

    [Fact]
    public void GarageViewsSwitchByDoubleTapAndCustomButtons()
    {
        // With every paint unlocked, the custom button skips the paint panel and opens the wheel
        // panel.
        foreach (var paint in Record<GDECarData>("car1").paint_list)
        {
            paint.isunlock = true;
        }
        // Two clicks on GarageArea 0.6 s apart do not count as a double tap, so the car name stays
        // shown.
        Run("load Grage", "wait 0.2", "click GarageArea", "wait 0.6", "click GarageArea", "wait 0.6");
        Assert.True(Shown("CarName"));
        // Two clicks with no wait between them switch to the close view: the UI hides and
        // GarageCamera moves to (1, 1, -3); a second double tap brings back (0, 2, -6).
        Run("click GarageArea", "click GarageArea", "wait 0.6");
        Assert.False(Shown("CarName"));
        Assert.False(Shown("Play"));
        Assert.Equal(new Vector3(1, 1, -3), PositionOf("GarageCamera"));
        Run("click GarageArea", "click GarageArea", "wait 0.6");
        Assert.True(Shown("CarName"));
        Assert.Equal(new Vector3(0, 2, -6), PositionOf("GarageCamera"));

        // EngineButton is clicked before the 0.6 s switch ends, and the wheel panel, not the
        // engine panel, is what ends up shown.
        Run("click CustomButton", "click EngineButton", "wait 0.6");
        Assert.True(Shown("WheelPanel"));
        Assert.False(Shown("EnginePanel"));
        Assert.False(Shown("Play"));
        Assert.True(Host.Find("WheelButton/Choosed").activeSelf);
        Assert.Equal(new Vector3(2.5f, 0.5f, -1), PositionOf("GarageCamera"));

        // Each tab shows its own panel and hides the other four; MenuButton shows CustomMenu,
        // where the camera ends at (-2, 2, -5).
        var views = new[] { ("PaintButton", "PaintPanel"), ("EngineButton", "EnginePanel"), ("NosButton", "NosPanel"), ("MenuButton", "CustomMenu") };
        foreach (var (button, panel) in views)
        {
            Run("click " + button, "wait 0.6");
            Assert.Equal(new[] { panel }, new[] { "PaintPanel", "WheelPanel", "EnginePanel", "NosPanel", "CustomMenu" }.Where(Shown));
        }
        Assert.Equal(new Vector3(-2, 2, -5), PositionOf("GarageCamera"));
        // BackButton leaves customizing: Play comes back and the tab buttons hide.
        Run("click BackButton", "wait 0.6");
        Assert.True(Shown("Play"));
        Assert.False(Shown("PaintButton"));
    }

    [Fact]
    public void UnlockAllCarsIsOfferedAtTheEndsOfTheList()
    {
        Assert.True(Shown("UnlockAllCars"));
        // Left from car1 would wrap to car10, but first offers to unlock all cars (the dialog text
        // is the raw key unlockallcar); Cancel still moves to car10.
        Run("click Left");
        Assert.Equal("unlockallcar", TextOf("DialogText"));
        Run("click Cancel");
        Assert.Equal("Car 10", TextOf("CarName"));

        User.coin = 50000;
        // From car10, Right makes the same offer; Unlock takes all 50000 coins, unlocks every car
        // and lands on car1.
        Run("click Right", "click DialogPanel/Unlock");
        Assert.Equal("Car 1", TextOf("CarName"));
        Assert.Equal(0, User.coin);
        Assert.All(GDEDataExtensions.GetDataList<GDECarData>(), car => Assert.True(car.isunlock));
        Assert.False(Shown("UnlockAllCars"));
    }

    [Fact]
    public void PlaySavesTheCarAndEachEntryOpensOneDialogInOrder()
    {
        // The tip shows on the first entry to Grage; each later entry shows at most one dialog:
        // the spin wheel next, then the daily panel, then none.
        Assert.True(Shown("TipPanel"));
        // car2 is unlocked so that Play on it goes straight to level select.
        Record<GDECarData>("car2").isunlock = true;
        Run("load Grage", "wait 0.2");
        Assert.True(Shown("SpinPrizeWheelPanel"));
        Assert.False(Shown("TipPanel"));

        Run("click SpinClose", "click Right", "click Play");
        Assert.Equal("car2", User.nowcar);
        Assert.True(Shown("LevelSelectPanel"));

        // Coming back from a level through LevelSelect reopens level select with the saved car2,
        // and no entry dialog is shown.
        Run("load Level", "wait 1", "click Pause", "click LevelSelect", "wait 3");
        Assert.Equal("Grage", Scene);
        Assert.Equal("Car 2", TextOf("CarName"));
        Assert.Equal(new[] { "LevelSelectPanel" }, new[] { "LevelSelectPanel", "SpinPrizeWheelPanel", "DailyPanel", "TipPanel" }.Where(Shown));

        Run("load Grage", "wait 0.2");
        Assert.True(Shown("DailyPanel"));
        Run("load Grage", "wait 0.2");
        Assert.Empty(new[] { "LevelSelectPanel", "SpinPrizeWheelPanel", "DailyPanel", "TipPanel" }.Where(Shown));
    }

    [Fact]
    public void LevelSelectShowsProgressUnlocksAndPaysRewardsOnce()
    {
        // level5 and level8 get scores and three medals, and the user totals say 12 medals with
        // level 8 as the current level.
        foreach (var (key, score) in new[] { ("level5", 800), ("level8", 300) })
        {
            var level = Record<GDELevelDataData>(key);
            level.isunlock = true;
            level.score = score;
            level.nowMedal = 3;
        }
        User.totalMedal = 12;
        User.nowlevel = 8;
        Run("click Play", "wait 0.6");
        // All 40 level cards are built, and entering level select pays 500 coins (1000 to 1500).
        Assert.Equal(40, Enumerable.Range(1, 40).Count(i => Shown("level" + i)));
        Assert.Equal(1500, User.coin);
        Assert.Equal("800", TextOf("level5/LevelScore"));
        // The medal image is enabled only on levels that have medals: on level5 but not on level6.
        Assert.True(Host.Find("level5/Medal").GetComponent<Image>().enabled);
        Assert.False(Host.Find("level6/Medal").GetComponent<Image>().enabled);
        // The level after each medalled level unlocks (6 after 5, 9 after 8), while 7 and 10 stay
        // locked.
        Assert.Equal(new[] { 6, 9 }, new[] { 6, 7, 9, 10 }.Where(i => Record<GDELevelDataData>("level" + i).isunlock));
        Assert.Equal(new[] { 2, 3, 4, 7, 10 }, Enumerable.Range(2, 9).Where(i => Shown("level" + i + "/LevelLock")));
        // Only a locked level right after an unlocked one gets an unlock button: level2 after 1,
        // level7 after 6 and level10 after 9, but not 3 or 4.
        Assert.Equal(new[] { 2, 7, 10 }, Enumerable.Range(1, 40).Where(i => Shown("level" + i + "/UnlockLevel")));
        // 120 is 40 levels × 3 medals.
        Assert.Equal("12/120", TextOf("Medals"));
        Assert.Equal("3/10", TextOf("LevelPage"));

        // Unlocking level7 costs 1000 (1500 to 500) and hides both its lock and its button.
        Run("click level7/UnlockLevel");
        Assert.Equal(500, User.coin);
        Assert.True(Record<GDELevelDataData>("level7").isunlock);
        Assert.False(Shown("level7/LevelLock"));
        Assert.False(Shown("level7/UnlockLevel"));

        // Entering level select again does not pay the 500 a second time.
        Run("load Grage", "wait 0.2", "click Play", "wait 0.6");
        Assert.Equal(500, User.coin);

        User.coin = 50000;
        // Unlock-all takes all 50000 coins here, unlocks up to level40 and removes its own button.
        Run("click UnlockAllLevels");
        Assert.Equal(0, User.coin);
        Assert.False(Shown("level40/LevelLock"));
        Assert.True(Record<GDELevelDataData>("level40").isunlock);
        Assert.False(Shown("UnlockAllLevels"));
    }

    [Fact]
    public void ChosenLevelOpensItsModeAndBackReturnsToTheGarage()
    {
        Record<GDELevelDataData>("level2").isunlock = true;
        // level3 is still locked, so clicking it opens no mode panel.
        Run("click Play", "click level3");
        Assert.False(Shown("ModesSelectPanel"));
        Run("click level2");
        Assert.True(Shown("ModesSelectPanel"));
        // Main records the picked level as nowLevel 2.
        Assert.Equal(new[] { "DESTROYING MODE" }, Object.FindObjectsOfType<Text>().Where(t => t.name == "Mode").Select(t => t.text));
        Assert.Equal(2, Main.Sington().nowLevel);
        // Back fades back to Grage, which takes about 2.5 s.
        Run("click Back", "wait 2.5");
        Assert.Equal("Grage", Scene);
        Assert.False(Shown("ModesSelectPanel"));
        Assert.True(Shown("Play"));
    }

    [Fact]
    public void PagedLevelListShowsFourCardsAPageAndJoinsALevel()
    {
        Run("load LevelPageFix", "wait 0.5");
        Assert.Equal("1 - 10", TextOf("PageText"));
        // Four cards a page over 40 levels makes ten pages, and the first page has no Left button.
        Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(1, 40).Where(i => Shown("level" + i)));
        Assert.False(Shown("Left"));
        Assert.Equal("Level 1", TextOf("level1/Title"));
        Assert.Equal("0", TextOf("level1/UnlockPart/Score"));
        // level2 is locked, needs one medal, has no Join button and is the only one of the first
        // four with WatchAd.
        Assert.Equal("Require  1", TextOf("level2/LockPart/NeedMedalInfo"));
        Assert.False(Shown("level2/UnlockPart/Join"));
        Assert.Equal(new[] { 2 }, Enumerable.Range(1, 4).Where(i => Shown("level" + i + "/LockPart/WatchAd")));

        // The second quick Right falls inside the page turn and is not taken, so after 0.9 s the
        // page is 2, not 3.
        Run("click Right", "click Right", "wait 0.9");
        Assert.Equal("2 - 10", TextOf("PageText"));
        Assert.Equal(new[] { 5, 6, 7, 8 }, Enumerable.Range(1, 40).Where(i => Shown("level" + i)));
        Run("wait 0.2", "click Right");
        Assert.Equal("3 - 10", TextOf("PageText"));
        Run("click Left", "wait 1", "click Left", "wait 0.6");
        Assert.Equal("1 - 10", TextOf("PageText"));

        // WatchAd unlocks level2 right away.
        Run("click level2/LockPart/WatchAd");
        Assert.True(Record<GDELevelDataData>("level2").isunlock);
        // Join records level2 as nowLevel and fades back to Grage rather than loading the level.
        Run("click level2/UnlockPart/Join", "wait 2.5");
        Assert.Equal("Grage", Scene);
        Assert.Equal(2, Main.Sington().nowLevel);

        // LoadingCtrl starts turning Lun at once and reaches the Level scene with level2 within
        // 0.37 s.
        Run("load LoadingCtrl", "wait 0.07");
        Assert.NotEqual(0f, Host.Find("Lun").transform.localEulerAngles.z);
        Run("wait 0.3");
        Assert.Equal("Level", Scene);
        Assert.Equal("level2", InGame.single.nowLevelData.Key);

        // Back from the paged list goes to Cover, not Grage.
        Run("load LevelPageFix", "wait 0.2", "click Back", "wait 2.5");
        Assert.Equal("Cover", Scene);
    }

    [Fact]
    public void GarageDisplayTurnsShakesTracksAndPlaysItsMusic()
    {
        // With all audio stopped first, the playlist can only be playing if entering Grage started
        // it again.
        DarkTonic.MasterAudio.MasterAudio.StopEverything();
        Run("load Grage", "wait 2");
        Assert.Equal(DarkTonic.MasterAudio.PlaylistController.PlaylistStates.Playing, DarkTonic.MasterAudio.MasterAudio.OnlyPlaylistController.PlaylistState);
        Assert.True(Shown("MoreGamesFallback"));
        Assert.False(Shown("MoreGames"));
        // Within 2 s the Display turns on its own by more than one degree.
        float turned = Host.Find("Display").transform.localEulerAngles.y;
        Assert.True(turned > 1);

        // Switching cars sets the turn back below half and starts CarChangeFlash and CarPage
        // growing from below scale 1.
        Run("click Right");
        Assert.True(Host.Find("Display").transform.localEulerAngles.y < turned / 2);
        Assert.True(Host.Find("CarChangeFlash").transform.localScale.x < 1);
        Assert.True(Host.Find("CarPage").transform.localScale.x < 1);
        Assert.True(Shown("UnlockCar"));

        Assert.False(Shown("PaintButton"));
        // The custom tab buttons appear within 0.1 s of CustomButton.
        Run("click CustomButton", "wait 0.1");
        Assert.True(Shown("PaintButton"));
    }

    [Fact]
    public void FadesChangeTheSceneGoBackAndCallTheirReceiver()
    {
        // Play on Cover fades out: at 0.4 s Fader is part opaque, at 1 s the scene is Grage with
        // the fader still up, and 1.5 s later it is gone.
        Run("load Cover", "wait 0.2", "click Play", "wait 0.4");
        float alpha = Host.Find("Fader").GetComponent<Image>().color.a;
        Assert.InRange(alpha, 0.2f, 0.8f);
        Run("wait 0.6");
        Assert.Equal("Grage", Scene);
        Assert.True(Shown("Fader"));
        Run("wait 1.5");
        Assert.False(Shown("Fader"));

        // BackLastScene fades back to Cover, the scene before Grage.
        FadeEffect.BackLastScene();
        Run("wait 1.5");
        Assert.Equal("Cover", Scene);
        Assert.False(Shown("Fader"));

        Run("load Grage", "wait 0.2");
        // DoFade with a receiver calls Garage's OnRight partway through: not done at 0.2 s, done
        // by 0.8 s, so car2 shows and the fader clears.
        FadeEffect.DoFade(0.3f, Host.Find("Garage"), "OnRight");
        Run("wait 0.2");
        Assert.Equal("Car 1", TextOf("CarName"));
        Run("wait 0.6");
        Assert.Equal("Car 2", TextOf("CarName"));
        Assert.False(Shown("Fader"));

        // A fade with no receiver also clears the fader on its own.
        FadeEffect.DoFade(0.3f);
        Run("wait 0.8");
        Assert.False(Shown("Fader"));
    }

    [Fact]
    public void TweenGroupsRunAtTimeScaleZeroAndChainToTheNextGroup()
    {
        // First is a milaTor.Widget.UITween and also a UITween_OldVersion, since the array holds
        // it; both scale from zero to one in 0.3 s.
        var first = Build.Add<milaTor.Widget.UITween>("First");
        var next = Build.Add<UITween_OldVersion.UITween_OldVersion>("Next");
        foreach (var tween in new UITween_OldVersion.UITween_OldVersion[] { first, next })
        {
            tween.tweenType = UITween_OldVersion.UITween_OldVersion.UITweenType.uiScale;
            tween.showStartScale = tween.hideScale = Vector3.zero;
            tween.showTargetScale = Vector3.one;
            tween.showTime = tween.hideTime = 0.3f;
        }
        first.tweenName = "First";
        next.tweenName = "Next";
        // When First finishes a show, it shows the tween named Next.
        first.useTweenOverCall = true;
        first.ShowOverNextIDToPlayer = "Next";
        first.showOverIsUseShow = true;
        Run("wait 0.1");
        // With the time scale at 0, the tweens below must still move.
        TimeManager.scale = 0;

        // Both start hidden at scale zero, then only First is shown.
        milaTor.Widget.UITween.SetTweenHide("First");
        UITween_OldVersion.UITween_OldVersion.SetTweenHide("Next");
        milaTor.Widget.UITween.ShowTween("First", false);
        Run("wait 0.2");
        // Midway, First is part-scaled and Next untouched; by 0.7 s First is done and Next has run
        // its own 0.3 s.
        Assert.InRange(first.transform.localScale.x, 0.1f, 0.9f);
        Assert.Equal(Vector3.zero, next.transform.localScale);
        Run("wait 0.5");
        Assert.Equal(Vector3.one, first.transform.localScale);
        Assert.Equal(Vector3.one, next.transform.localScale);

        UITween_OldVersion.UITween_OldVersion.HideTween("Next");
        milaTor.Widget.UITween.SetTweenShow("First");
        Run("wait 0.4");
        Assert.Equal(Vector3.zero, first.transform.localScale);
        Assert.Equal(Vector3.zero, next.transform.localScale);
    }

    // A new Show, Hide or Set replaces the element's running tween: the old one neither writes nor ends the group.
    [Fact]
    public void ShowHideAndSetReplaceTheRunningTween()
    {
        var first = Build.Tween(Build.Object("First"), "First");
        first.useTweenOverCall = true;
        first.ShowOverNextIDToPlayer = "Next";
        var next = Build.Tween(Build.Object("Next"), "Next");
        next.SetHide();
        Run("wait 0.1");
        // A Hide started 0.1 s before this Show is replaced by it, so 0.25 s later First is still
        // tweening and Next has not been set off.
        first.Hide();
        Run("wait 0.1");
        first.Show();
        Run("wait 0.25");
        Assert.True(first.isTweening);
        Assert.Equal(Vector3.zero, next.transform.localScale);

        // A show toward x 100, cut off after 0.1 s by SetHide, must leave the position at the
        // hidden zero and not keep moving.
        var mover = Build.Add<UITween_OldVersion.UITween_OldVersion>("Mover");
        mover.isTransfromPosition = true;
        mover.showTargetPosition = new Vector3(100, 0, 0);
        mover.Show();
        Run("wait 0.1");
        mover.SetHide();
        Run("wait 0.5");
        Assert.Equal(Vector3.zero, mover.transform.localPosition);
    }

    [Fact]
    public void ProgressLastsIntoANewRunOfTheHost()
    {
        // A unique prefs file in the temp folder, so runs do not share saved state; both host
        // starts are given the same path.
        string prefs = Path.Combine(Path.GetTempPath(), "garage-" + System.Guid.NewGuid().ToString("N") + ".prefs");
        try
        {
            StartHost(false, prefs);
            // Buys car2, one engine upgrade, car2's second paint and level2 on the first run; the
            // second run must read them all back.
            User.coin = 20000;
            Run("click Right", "click UnlockCar");
            OpenCustom("EngineButton");
            Run("click UpgradeEngine", "click PaintButton", "wait 0.6", "click car2_Paint2", "click MenuButton", "click DialogPanel/Unlock");
            Run("click BackButton", "wait 0.6", "click Play", "click level2/UnlockLevel");
            // The score is set on the record directly, and the short wait lets a frame pass before
            // the host restarts.
            Record<GDELevelDataData>("level1").score = 1234;
            Run("wait 0.1");

            StartHost(false, prefs);
            Assert.Equal(17000, User.coin);
            Assert.Equal("Car 2", TextOf("CarName"));
            Assert.Equal("35", TextOf("Speed"));
            Run("wait 0.4");
            Assert.False(Shown("UnlockCar"));
            var car = Record<GDECarData>("car2");
            Assert.Equal(new[] { "car2_Engine2", "car2_Paint2" }, new[] { car.nowEngine.Key, car.nowpaint.Key });
            OpenCustom("PaintButton");
            Assert.False(Shown("car2_Paint2/Lock"));
            Run("click BackButton", "wait 0.6", "click Play");
            Assert.False(Shown("level2/LevelLock"));
            Assert.Equal("1234", TextOf("level1/LevelScore"));
        }
        finally
        {
            // The file is removed even when an assertion fails.
            File.Delete(prefs);
        }
    }

    [Fact]
    public void CarIndexWrapsBelowZeroWithoutTheOffer()
    {
        // Dragging forward two from car1 targets car3, and JumpToTargetCar finishes the move at
        // once.
        Run("drag CarList 2");
        Garage.single.JumpToTargetCar();
        Assert.Equal("Car 3", TextOf("CarName"));

        User.coin = 50000;
        // With all cars unlocked, dragging back two to car1 and then Left wraps to car10 with no
        // unlock-all dialog, and Right wraps back to car1.
        Run("click UnlockAllCars", "drag CarList -2", "click Left");
        Assert.Equal("Car 10", TextOf("CarName"));
        Assert.False(Shown("DialogPanel"));
        Run("click Right");
        Assert.Equal("Car 1", TextOf("CarName"));
    }

    [Fact]
    public void ItemByListIndexPicksTheNearestEnd()
    {
        var engines = Garage.single.GetNowCar().engine_list;
        // The index is clamped to the list: -1 gives the first engine and 8 gives engines[7], the
        // last.
        Assert.Same(engines[0], Garage.single.GetItemByListIndex(engines, -1));
        Assert.Same(engines[7], Garage.single.GetItemByListIndex(engines, 8));
    }

    [Fact]
    public void CustomButtonOpensTheMenuOnceEverythingIsUnlockedAndUpgraded()
    {
        var car = Record<GDECarData>("car1");
        foreach (var item in car.paint_list.Concat(car.wheel_list))
        {
            item.isunlock = true;
        }
        // Sets the engine level to maxLevel − 1, the top level, as the upgrade test shows, so with
        // every paint and wheel unlocked the custom button opens the menu and not the engine
        // panel.
        car.nowLevel = car.maxLevel - 1;
        Run("load Grage", "wait 0.2", "click CustomButton", "wait 0.6");
        Assert.True(Shown("CustomMenu"));
        Assert.False(Shown("EnginePanel"));
    }

    [Fact]
    public void NextLevelUnlocksByItsMedalKind()
    {
        var main = Main.Sington();
        main.AddMedal(0, 3);
        main.AddMedal(0, 2);
        main.AddMedal(0, 2);
        main.AddMedal(0, 1);
        main.AddMedal(0, 1);
        main.AddMedal(0, 1);
        var rules = new[] { ("总数", 10, true), ("总数", 11, false), ("金", 1, true), ("金", 2, false), ("银", 2, true), ("银", 3, false), ("铜", 3, true), ("铜", 4, false), ("?", 0, false) };
        int n = 2;
        // Each rule uses a new record, level2 upward; each kind unlocks at its current count
        // (total 10, gold 1, silver 2, bronze 3) but not one above, and the unknown kind ? never
        // unlocks.
        foreach (var (kind, need, unlocks) in rules)
        {
            var level = Record<GDELevelDataData>("level" + n++);
            level.needMedalType = kind;
            level.needMedal = need;
            GameOver.CheckUnlockNextLevel(level);
            Assert.True(unlocks == level.isunlock, kind + " " + need);
        }
    }
}
