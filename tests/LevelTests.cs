/*
 * Level tests that play the game the way a player would, through text commands sent to the host:
 * loading a scene, waiting, clicking, touching triggers and setting the speed. Each test then
 * checks what the UI shows, the car's physics, the score and the saved progress. LevelTest adds
 * the steps for starting a level and helpers that read the car, its wheels, the camera preset,
 * blinking, shaking and nearness. The helpers read InGame.single, so they only mean something
 * after Play or a "load" command has loaded a level. LevelEditorTests runs the same base with the
 * editor flag on, so the keyboard controls apply.
 */
using System;
using System.Linq;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Starts a level as a player does: the mode tip closed, the car on the first road segment and grounded.</summary>
public abstract class LevelTest : HostTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, and this constructor runs HostTest's constructor,
    /// so every test starts from a fresh host with no saved progress.
    /// </summary>
    protected LevelTest(bool editor = false) : base(editor) { }

    /// <summary>
    /// This is read again on every call rather than kept, so after a restart or a reload it points
    /// at the car in the current scene.
    /// </summary>
    protected static CarInput Car { get { return InGame.single.car; } }
    protected static VehicleController Vehicle { get { return Car.GetVehicleController(); } }
    /// <summary>
    /// In these tests, wheels 0 and 1 steer, wheel 2 keeps a zero steer angle, and wheel 3 is the
    /// one checked for brake torque.
    /// </summary>
    protected static WheelCollider Wheel(int i) { return Vehicle.Wheels[i].Collider; }
    /// <summary>
    /// Returns the name of the preset the follow camera is on now, such as "Car0", "CarBoost",
    /// "InAir" or "Pause".
    /// </summary>
    protected static string CameraPreset() { return InGame.single.followCamera.pointList[InGame.single.followCamera.nowIndex].name; }

    /// <summary>
    /// The scene parameter lets the tutorial scene start the same way as a level.
    /// </summary>
    protected static void Play(int level = 1, string scene = "Level")
    {
        // The level has to be set before the scene loads, because the loaded scene builds its mode
        // and targets from it.
        Main.Sington().nowLevel = level;
        // "touch Road1" puts the car on the first road segment, which sets the save point that
        // later resets return to, and "ground on" makes the wheels count as grounded.
        Run("load " + scene, "wait 1", "click Close", "touch Road1", "ground on");
    }

    /// <summary>Whether any of the car's renderers goes dark within half a second.</summary>
    protected static bool Blinks()
    {
        // The renderers are collected once, before waiting, so the same set is checked on every
        // frame.
        var renderers = Car.GetComponentsInChildren<Renderer>();
        // By the summary, 15 steps of Host.FrameTime make half a second, so one frame is 1/30 s.
        for (int i = 0; i < 15; i++)
        {
            Host.Wait(Host.FrameTime);
            // Only the state at the end of each frame is sampled, and the first disabled renderer
            // ends the check with true.
            if (renderers.Any(r => !r.enabled)) return true;
        }
        return false;
    }

    protected static bool Shakes()
    {
        // The camera's localPosition is used, so only movement relative to its parent counts as
        // shaking.
        var camera = InGame.single.followCamera.theCamera.transform;
        var at = camera.localPosition;
        Host.Wait(0.1f);
        return camera.localPosition != at;
    }

    protected static void Near(Vector3 expected, Vector3 actual, float within = 0.05f)
    {
        // The distance must be strictly below the limit, 0.05 units by default, and the failure
        // message shows both vectors.
        Assert.True(Vector3.Distance(expected, actual) < within, "expected " + expected + " but was " + actual);
    }
}

public class LevelTests : LevelTest
{
    // Level 1 starts with its mode, targets and a timer counting up.
    [Fact]
    public void LevelOneStartsWithItsModeTargetsAndTimer()
    {
        // "show" returns a text dump of what is on screen, one "Name: text" entry per visible
        // element; the asserts below match against it.
        string shown = Run("load Level", "wait 1", "show");
        Assert.Contains("StuntMode: Stunt mode", shown);
        Assert.Contains("Stars: 0/3", shown);
        Assert.Contains("Stunts: 0/3", shown);
        Assert.DoesNotContain("Breaks", shown);
        // The timer counts up: one second after loading it reads 00:01, and after "wait 2" it
        // reads 00:03.
        Assert.Contains("Time: 00:01", shown);
        Run("wait 2");
        Assert.Equal("00:03", TextOf("Time"));
    }

    // A timed break level with the chosen car: mode, targets, countdown, the car's stats, the tip only once.
    [Fact]
    public void LevelStartsFromItsDataWithTheChosenCar()
    {
        // The car and level are set directly on the singleton before "load Level", so the level
        // starts with car2 on level 4.
        Main.Sington().nowCar = "car2";
        Main.Sington().nowLevel = 4;
        string shown = Run("load Level", "wait 1", "show");
        Assert.Contains("TimeBreakMode: Timed break mode", shown);
        Assert.Contains("Breaks: 0/7", shown);
        Assert.Contains("Stars: 0/3", shown);
        Assert.Contains("Score: 0", shown);
        Assert.DoesNotContain("Stunts", shown);
        Assert.Contains("Time: 01:34", shown);
        Assert.Equal(InGame.GameMode.TimeBrakMode, InGame.single.gameMode);

        Assert.Equal("car2", Car.carName);
        Near(GameObject.Find("StartPoint").transform.position, Car.transform.position);
        Assert.Equal(31.6f, Vehicle.MaxHorizontalVelocity, 3);
        Assert.Equal(47f, Vehicle.boostMaxHorizontalVelocity, 3);
        Assert.Equal(2160f, Vehicle.Wheels[0].Torque, 1);
        Assert.Equal(3099.6f, Vehicle.boostTorque, 1);
        Assert.Equal(0.13f, Car.balanceHard, 4);
        // car2 starts with 30% of a 5.7-unit nitro tank, which is 1.71 units.
        Assert.Equal(5.7f * 0.3f, Car.nowNos, 3);
        Assert.Same(Car.transform, InGame.single.followCamera.target);

        // After the tip is closed once, loading the level again does not show the mode panel.
        Run("click Close", "load Level", "wait 1");
        Assert.DoesNotContain("ModesSelectPanel", Host.Show());
    }

    // Throttle, steering easing at the saved slider rate, tilt steering, speed readout, brake, straightening.
    [Fact]
    public void ButtonsDriveAndSteerTheWheels()
    {
        Play();
        Run("slide Sensitivity 1");
        // Moving the slider saves the rate to PlayerPrefs straight away.
        Assert.Equal(1f, PlayerPrefs.GetFloat("CtrlSensitivity"));
        Run("press Throttle", "speed 20", "wait 0.1");
        // 2100 is the throttle torque for the default car. In NitroBoostsUntilTheTankIsEmpty,
        // boost raises it to 2992.5.
        Assert.Equal(2100f, Wheel(0).motorTorque, 1);

        Run("press SteerLeft", "wait 0.5");
        // The steering eases toward full lock: after 0.5 s it is about halfway to -30, so the
        // range -17 to -13 is accepted.
        Assert.InRange(Wheel(0).steerAngle, -17f, -13f);
        Run("wait 0.6");
        // By 1.1 s the front wheel has reached full left lock of -30, while the rear wheel stays
        // at 0.
        Assert.Equal(-30f, Wheel(1).steerAngle, 2);
        Assert.Equal(0f, Wheel(2).steerAngle);

        try
        {
            // The control type is a static field. It is set back in finally because the rest of
            // this test steers with buttons.
            ControlTypes.nowControlType = ControlTypes.Type.Tilt;
            Run("release SteerLeft", "tilt 0.25", "wait 0.1");
            Assert.Equal(15f, Wheel(0).steerAngle, 2);
        }
        finally
        {
            ControlTypes.nowControlType = ControlTypes.Type.Button;
        }

        Run("tilt 0", "speed 40", "wait 6");
        // The default car's top speed is 31 m/s, and 31 × 3.6 = 111.6, which is shown as 111 km/h.
        Assert.Equal("SPD:111km/h", TextOf("Speed"));
        Run("press Boost", "speed 60", "wait 0.5", "release Boost");
        Assert.Equal("SPD:118km/h", TextOf("Speed"));

        // The car is yawed 5 degrees with no steering input held. After 1.2 s, assist steers -5
        // degrees to straighten it.
        Car.transform.eulerAngles = new Vector3(0, 5, 0);
        Run("wait 1.2");
        Assert.Equal(-5f, Wheel(0).steerAngle, 1);

        Run("release Throttle", "press Brake", "wait 0.4");
        // The throttle is released before braking, so the brake only brakes. Wheel 3 gets 3000
        // torque and no drift starts.
        Assert.Equal(3000f, Wheel(3).brakeTorque);
        Assert.False(InGame.single.IsDrifting());
    }

    // Boost torque and top speed, the tank draining to empty, the nitro bar and the boost camera.
    [Fact]
    public void NitroBoostsUntilTheTankIsEmpty()
    {
        Play();
        // A new level starts the default car's nitro bar at 0.3 of the tank.
        Assert.Equal(0.3f, Host.Find("NosValue").GetComponent<Image>().fillAmount, 2);
        float tank = Car.nowNos;
        Run("press Throttle", "press Boost", "wait 1");
        Assert.True(Vehicle.boost);
        Assert.Equal(2992.5f, Wheel(0).motorTorque, 1);
        // Boost drains about one unit per second, so one second of boost leaves between 0.95 and
        // 1.1 units less.
        Assert.InRange(Car.nowNos, tank - 1.1f, tank - 0.95f);
        // The bar is still tweening toward the tank's fraction, so it is compared to only one
        // decimal place.
        Assert.Equal(Car.GetNowNosValue(), Host.Find("NosValue").GetComponent<Image>().fillAmount, 1);
        Assert.True(DG.Tweening.DOTween.IsTweening(Host.Find("NosValue").GetComponent<Image>()));
        Assert.Equal("CarBoost", CameraPreset());
        Assert.True(Shakes());

        // With boost on, the speed is capped near the boost top speed of 46 instead of the
        // requested 60.
        Run("speed 60", "wait 0.2");
        Assert.Equal(46f, Car.Rigid.velocity.magnitude, 1);
        Run("wait 0.5");
        // The default tank starts at 0.3 × 5.5 = 1.65 units. Draining at about one per second, it
        // empties within the 1.7 s of boost here. Boost then stops, the bar turns blue and the
        // camera goes back to "Car0".
        Assert.False(Vehicle.boost);
        Assert.Equal(0f, Car.nowNos);
        Assert.Equal(new Color(0, 0.5f, 1), Host.Find("NosValue").GetComponent<Image>().color);
        Assert.Equal("Car0", CameraPreset());
        Assert.False(Shakes());
    }

    // Brake at throttle drifts: the notice counts up and pays on its end; a wall hit fails it; leaving the ground ends it.
    [Fact]
    public void DriftPaysItsTimeUnlessAWallIsHit()
    {
        Play();
        // A brake tap while throttling at speed starts a drift.
        Run("press Throttle", "speed 20", "press Brake", "release Brake", "wait 0.3");
        Assert.True(InGame.single.IsDrifting());
        Assert.Equal("CarDrifting", CameraPreset());
        string notice = TextOf("Info");
        // The last line of the notice is the running drift score with a leading plus sign.
        Assert.Equal("+" + InGame.single.GetDriftScore(), notice.Split('\n').Last());
        Run("wait 2.8");
        Assert.False(InGame.single.IsDrifting());
        // The drift ends by itself about 3.1 s after it starts and pays around 3000 points.
        Assert.InRange(InGame.single.score, 2900, 3100);
        int paid = InGame.single.score;

        Run("speed 20", "press Brake", "release Brake", "wait 0.2", "touch Wall", "wait 0.1");
        Assert.False(InGame.single.IsDrifting());
        // A wall hit during a drift ends it with no pay, so the score stays at the earlier amount
        // and the notice turns red.
        Assert.Equal(paid, InGame.single.score);
        Assert.Equal(Color.red, Host.Find("Info").GetComponent<Text>().color);

        Run("leave Wall", "speed 20", "press Brake", "release Brake", "wait 0.2");
        Assert.True(InGame.single.IsDrifting());
        Run("ground off", "wait 0.1");
        // Leaving the ground ends the drift and pays it, so the score rises above the earlier
        // amount.
        Assert.False(InGame.single.IsDrifting());
        Assert.True(InGame.single.score > paid);
    }

    // A swipe in the air turns the car; landing after it pays, landing during it crashes and returns it.
    [Fact]
    public void AirStuntPaysOnAGoodLandingAndCrashesOnABadOne()
    {
        Play();
        // A cancelled touch leaves no record for a later swipe with the same finger.
        EngineHost.SetTouches(new[] { new Touch { fingerId = 1, phase = TouchPhase.Began } });
        Host.Wait(Host.FrameTime);
        EngineHost.SetTouches(new[] { new Touch { fingerId = 1, phase = TouchPhase.Canceled } });
        Run("wait 0.6");
        float tank = Car.nowNos;
        // A swipe up in the air, followed by two seconds of air time, completes a front flip.
        // Landing pays 200, counts one stunt and adds about one unit of nitro.
        Run("press Throttle", "speed 20", "ground off", "swipe up", "wait 2", "ground on", "wait 0.1");
        Assert.Equal("Front Flip\n+200", TextOf("Info"));
        Assert.Equal(200, InGame.single.score);
        Assert.Equal("1/3", TextOf("Stunts"));
        Assert.InRange(Car.nowNos, tank + 0.95f, tank + 1.05f);

        // Landing 0.3 s into a back swipe is a failure. It pays nothing, and the stunt count stays
        // at 1/3.
        Run("ground off", "swipe down", "wait 0.3", "ground on", "wait 0.1");
        Assert.Equal("Stunt Failure", TextOf("BigInfo"));
        Assert.Equal(200, InGame.single.score);
        Assert.Equal("1/3", TextOf("Stunts"));
        Run("wait 3");
        // Three seconds later the car is back upright at Road1's save point and blinking.
        Near(Host.Find("Road1/SavePoint").transform.position, Car.transform.position);
        Near(Vector3.up, Car.transform.up);
        Assert.True(Blinks());
    }

    // A tilt ramp with the car leaning its way: two wheels, a stunt point, the balance bar, the tilt score at the end.
    [Fact]
    public void TiltRampDrivesOnTwoWheels()
    {
        Play();
        // Steering left in the air leans the car. Touching the left tilt ramp while grounded then
        // starts two-wheel driving and counts a stunt.
        Run("speed 20", "ground off", "press SteerLeft", "wait 1.2", "release SteerLeft", "wait 0.6", "touch TiltLeft", "ground on", "wait 0.3");
        Assert.True(Car.GetIsTilting());
        Assert.Equal("+" + InGame.single.GetTiltScore(), TextOf("Info").Split('\n').Last());
        Assert.Equal("1/3", TextOf("Stunts"));
        Assert.True(Shown("BalanceBar"));
        Run("wait 1.5");
        Assert.False(Car.GetIsTilting());
        // The tilt lasts about 1.5 s and pays 1400 to 1600 points in all. Once it ends, the
        // balance bar is hidden, and Find throws for hidden objects.
        Assert.InRange(InGame.single.score, 1400, 1600);
        Assert.Throws<ArgumentException>(() => Host.Find("BalanceBar"));

        // Steering with the lean makes the car lose its balance long before the ramp's distance.
        Car.transform.eulerAngles = new Vector3(0, 0, 30);
        int before = InGame.single.score;
        Run("leave TiltLeft", "touch TiltLeft", "wait 0.1");
        Assert.True(Car.GetIsTilting());
        // The steer button is picked from which side of the middle the balance slider is on, so
        // the steering adds to the imbalance.
        Run(Host.Find("BalanceSlider").GetComponent<Slider>().value > 0.5f ? "press SteerRight" : "press SteerLeft", "wait 1");
        Assert.False(Car.GetIsTilting());
        // Losing balance ends the tilt early. It pays less than a full run but still at least 200.
        Assert.InRange(InGame.single.score - before, 200, 1300);
    }

    // Each break item pays its data once, with its name; the group pays once; the car is slowed once.
    [Fact]
    public void BreakItemsPayTheirDataOnce()
    {
        Play(2);
        float tank = Car.nowNos;
        Run("speed 20", "touch Can");
        Assert.Equal("Jerrican\n+70", TextOf("Info"));
        Assert.Equal("1/6", TextOf("Breaks"));
        // Each break item slows the car by 2 m/s: 20 goes to 18 here, then 16 after the plate and
        // 14 after the tyres.
        Assert.Equal(18f, Car.Rigid.velocity.magnitude, 2);
        // The can also adds half a unit of nitro.
        Assert.Equal(tank + 0.5f, Car.nowNos, 2);

        // Touching the tyre a second time, after leaving it, neither pays nor counts again.
        Run("touch Plate", "touch Tyre", "leave Tyre", "touch Tyre");
        Assert.Equal("Tyres\n+60", TextOf("Info"));
        Assert.Equal("3/6", TextOf("Breaks"));
        Assert.Equal(14f, Car.Rigid.velocity.magnitude, 2);

        Run("touch GroupTyre1", "touch GroupTyre2");
        // Both pieces of the tyre group together count as one break and slow the car once, from 14
        // to 12.
        Assert.Equal("4/6", TextOf("Breaks"));
        Assert.Equal(12f, Car.Rigid.velocity.magnitude, 2);

        Run("touch CarItem", "wait 0.5");
        // The wreck slows the car at once, but it only counts and pays after about 1.2 s.
        Assert.Equal(10f, Car.Rigid.velocity.magnitude, 2);
        Assert.Equal("4/6", TextOf("Breaks"));
        Run("wait 0.7");
        Assert.Equal("Blue Wreck\n+200", TextOf("Info"));
        Assert.Equal("5/6", TextOf("Breaks"));

        Run("touch FlyThrough", "leave FlyThrough", "touch FlyThrough");
        Assert.EndsWith("\n+800", TextOf("Info"));
        // The fly-through item pays 800, counts as a break and also adds a stunt point.
        Assert.Equal(2, InGame.single.stuntPoint);
        Run("touch FlyCircle", "leave FlyCircle", "touch FlyCircle");
        Assert.EndsWith("\n+500", TextOf("Info"));
        // The break count is not capped at its target, so it reaches 7/6.
        Assert.Equal("7/6", TextOf("Breaks"));
        // 70 + 60 + 60 + 60 + 200 + 800 + 500 = 1750.
        Assert.Equal(70 + 60 + 60 + 60 + 200 + 800 + 500, InGame.single.score);

        var expo = Host.Find("ExpoCan").GetComponent<ParticleSystem>();
        Run("touch ExpoCan");
        Assert.True(expo.isPlaying);
        // The effect is stopped by hand so the second touch can be seen playing it again.
        expo.Stop();
        Run("leave ExpoCan", "touch ExpoCan");
        Assert.True(expo.isPlaying);
        // Touching the exploding can again replays its effect, but the score stays at 1750.
        Assert.Equal(1750, InGame.single.score);
    }

    // A star adds a star and its score once and is gone.
    [Fact]
    public void StarIsCollectedOnce()
    {
        Play();
        int stars = UnityEngine.Object.FindObjectsOfType<Star>().Length;
        Run("touch Star", "wait 0.1");
        Assert.Equal("Star\n+1", TextOf("Info"));
        Assert.Equal("1/3", TextOf("Stars"));
        Assert.Equal(100, InGame.single.score);
        // The collected star is removed from the scene, so one fewer Star is found.
        Assert.Equal(stars - 1, UnityEngine.Object.FindObjectsOfType<Star>().Length);
    }

    // The giant pays its special stunt when the third gate is passed.
    [Fact]
    public void GiantPaysAfterItsThirdGate()
    {
        Play();
        Run("touch GiantGate1", "touch GiantGate2");
        // The first two gates pay nothing.
        Assert.Equal(0, InGame.single.score);
        Run("touch GiantGate3", "wait 0.1");
        Assert.Equal("Giant Jump\n+1000", TextOf("Info"));
        Assert.Equal(1000, InGame.single.score);
        Assert.Equal("3/3", TextOf("Stunts"));
        // The third gate pays 1000, fills the stunt count, and hides the gates.
        Assert.Throws<ArgumentException>(() => Host.Find("GiantGate1"));
    }

    // The follow camera's presets: in the air, on the ground, a trigger's preset and the fixed point.
    [Fact]
    public void CameraFollowsTheStateAndTheTriggers()
    {
        Play();
        Run("ground off", "wait 0.4");
        // Only after about 0.7 s in the air does the camera switch to "InAir". At 0.4 s it is
        // still on "Car0".
        Assert.Equal("Car0", CameraPreset());
        Run("wait 0.3");
        Assert.Equal("InAir", CameraPreset());
        Run("ground on", "wait 0.1");
        Assert.Equal("Car0", CameraPreset());

        Run("touch CameraZone", "ground off", "wait 1");
        Assert.Equal("Car1", CameraPreset());
        Run("click Pause", "click Continue", "wait 0.1");
        // A trigger's preset lasts through pause and continue, and it only reverts once the car is
        // grounded and has left the zone.
        Assert.Equal("Car1", CameraPreset());
        Run("ground on", "leave CameraZone", "wait 0.1");
        Assert.Equal("Car0", CameraPreset());

        var follow = InGame.single.followCamera;
        Run("touch FixedCameraZone", "wait 0.1");
        Assert.False(follow.enabled);
        Near(Host.Find("CameraPoint").transform.position, follow.transform.position);
        // The fixed camera stands at CameraPoint with the follow script disabled, and it faces the
        // car.
        Near((Car.transform.position - follow.transform.position).normalized, follow.transform.forward);
        Run("leave FixedCameraZone", "wait 0.1");
        Assert.True(follow.enabled);
    }

    // A speed limit caps the speed; a fix-position ramp centres and straightens the car; a fast ground raises the top speed.
    [Fact]
    public void SpeedZonesChangeTheCarsSpeedAndLine()
    {
        Play();
        Run("speed 25", "touch SpeedLimit");
        // The limit drops a speed of 25 straight to 10.
        Assert.Equal(10f, Car.Rigid.velocity.magnitude, 2);

        Car.transform.eulerAngles = new Vector3(0, 15, 0);
        Run("speed 20", "press SteerLeft", "wait 0.1", "touch FixPosition");
        Assert.Equal(2f, Car.transform.position.x, 2);
        // The fix-position ramp moves the car to x = 2 and a heading of 0.
        Assert.Equal(0f, Car.transform.eulerAngles.y, 2);
        Run("wait 0.3");
        Assert.Equal(0f, Vehicle.steering);
        Run("wait 0.3");
        // The steering stays at zero for about 0.3 s. After that, the held left button steers
        // again.
        Assert.True(Vehicle.steering < 0);

        Run("release SteerLeft", "ground on FastGround", "wait 0.5", "speed 60", "wait 0.1");
        // Fast ground raises the 31 m/s cap by 1.4 times, to 43.4.
        Assert.Equal(31f * 1.4f, Car.Rigid.velocity.magnitude, 1);
        Run("ground on", "wait 0.5", "speed 60", "wait 0.1");
        Assert.Equal(31f, Car.Rigid.velocity.magnitude, 1);
    }

    // Righting an upturned car, a wall hit, out of bounds and the reset button.
    [Fact]
    public void ResetsPutTheCarBack()
    {
        Play();
        Car.transform.eulerAngles = new Vector3(0, 0, 180);
        Run("wait 1.9");
        // An upside-down car is still upside down after 1.9 s. By 2.2 s it is upright at a height
        // of 2.
        Near(-Vector3.up, Car.transform.up);
        Run("wait 0.3");
        Near(Vector3.up, Car.transform.up);
        Assert.Equal(2f, Car.transform.position.y, 2);

        Run("speed 20", "touch Wall", "wait 0.1");
        // A wall hit leaves a forward speed of 5 in the car's own frame.
        Assert.Equal(5f, Car.transform.InverseTransformVector(Car.Rigid.velocity).z, 2);

        Run("leave Wall", "leave Road1");
        Assert.Equal("Out Of Bounds", TextOf("BigInfo"));
        Run("wait 1");
        // Leaving Road1 is out of bounds. After a second the car is back at Road1's save point and
        // blinking.
        Near(Host.Find("Road1/SavePoint").transform.position, Car.transform.position);
        Assert.True(Blinks());

        Run("touch Road2", "click Reset");
        // The reset button returns the car to the save point of the last road touched, which is
        // Road2 here.
        Near(Host.Find("Road2/SavePoint").transform.position, Car.transform.position);
    }

    // A timed level counts down, ticks under five seconds and ends in "Time's up" and the results, paid once.
    [Fact]
    public void TimedLevelEndsWhenTheTimeIsUp()
    {
        Play(3);
        Assert.Equal("01:35", TextOf("Time"));
        Run("touch Star", "wait 89.5");
        // With about five and a half seconds left, no countdown sound is set yet. Two seconds
        // later, under five seconds, it is.
        Assert.Null(InGame.single.countDownSoundEffect);
        Run("wait 2");
        Assert.NotNull(InGame.single.countDownSoundEffect);
        Run("wait 5");
        Assert.Equal("00:00", TextOf("Time"));
        Assert.Equal("Time's up", TextOf("BigInfo"));
        Run("wait 6");
        Assert.Contains("GameOverPanel", Host.Show());
        Assert.Equal("01:37/01:37", TextOf("ResultTime"));
        // A new install starts with 1000 coins, and this run adds 11.
        Assert.Equal(1000 + 11, Main.Sington().GetUserData().coin);
    }

    // The finish door: the results rows, coins, best score, medals and the next level unlocked.
    [Fact]
    public void FinishShowsTheResultsAndSavesProgress()
    {
        Play();
        Run("touch Star", "touch FinishDoor", "wait 0.1");
        Assert.Equal("Finish", TextOf("BigInfo"));
        // The finish door stops the car.
        Assert.True(Car.isStop);
        Run("wait 6");
        Assert.Equal("00:01/02:28", TextOf("ResultTime"));
        Assert.True(Shown("TimeTick"));
        Assert.Equal("1/3", TextOf("ResultStars"));
        // Only the time row gets a tick, because one star out of three misses its target.
        Assert.Throws<ArgumentException>(() => Host.Find("StarTick"));
        Assert.Equal("0/3", TextOf("ResultMission"));
        Assert.Equal("10", TextOf("ResultCoins"));
        Assert.Equal("100", TextOf("ResultScore"));
        Assert.Equal("Medal1", Host.Find("Medal").GetComponent<Image>().sprite.name);
        Assert.True(Shown("GameOverButtons/Next"));
        Assert.Throws<ArgumentException>(() => Host.Find("NextLocked"));

        var user = Main.Sington().GetUserData();
        // 1000 starting coins + 10 earned = 1010. One medal is saved, along with the best score,
        // and level 2 is unlocked.
        Assert.Equal(1010, user.coin);
        Assert.Equal(1, user.totalMedal);
        Assert.Equal(1, user.medal3st);
        var level1 = GDEDataExtensions.TryGetCustom<GDELevelDataData>("level1");
        Assert.Equal(100, level1.score);
        Assert.Equal(1, level1.nowMedal);
        Assert.True(GDEDataExtensions.TryGetCustom<GDELevelDataData>("level2").isunlock);
        // The level select stays closed after this finish.
        Assert.Throws<ArgumentException>(() => Host.Find("Levels"));

        // A scored level whose reward waits brings the level select forward.
        Run("click Home", "wait 3");
        Play(5);
        Run("touch Star", "touch FinishDoor", "wait 6");
        // After level 5 finishes, the level select is scaled up to 1.3.
        Assert.Equal(1.3f, Host.Find("Levels").transform.localScale.x, 2);
    }

    // Pause and continue, restart, next level through loading, a locked next level to the garage, after the last level to the level select.
    [Fact]
    public void MenuButtonsPauseRestartAndLeave()
    {
        Play();
        Run("click Pause");
        // Pausing sets the time scale to 0, and the level time does not advance while paused.
        Assert.Equal(0f, TimeManager.scale);
        Assert.Equal("Pause", CameraPreset());
        float time = InGame.single.time;
        Run("wait 2");
        Assert.Equal(time, InGame.single.time);
        Run("click Continue", "wait 1");
        Assert.False(InGame.single.ui.gamePause.activeSelf);
        Assert.Equal(1f, TimeManager.scale);
        // After continuing, one second of waiting adds about one second of level time.
        Assert.InRange(InGame.single.time - time, 0.9f, 1.1f);

        var game = InGame.single;
        Run("click Pause", "click Restart", "wait 2.5");
        // Restart loads a new InGame, so the old instance is not the current one.
        Assert.NotSame(game, InGame.single);
        Assert.Equal(1f, TimeManager.scale);

        Run("touch FinishDoor", "wait 6", "click Next", "wait 1.5");
        // The Next button goes through the Loading scene before loading level 2.
        Assert.Equal("Loading", Application.loadedLevelName);
        Run("wait 3");
        Assert.Equal("Level", Application.loadedLevelName);
        Assert.Equal(2, Main.Sington().nowLevel);
        Assert.Equal("0/6", TextOf("Breaks"));

        Run("click Close", "touch FinishDoor", "wait 6");
        // Finishing level 2 with no breaks leaves level 3 locked, so Next goes to the garage scene
        // ("Grage") without the level select.
        Assert.True(Shown("NextLocked"));
        Run("click Next", "wait 3");
        Assert.Equal("Grage", Application.loadedLevelName);
        Assert.DoesNotContain("LevelSelectPanel", Host.Show());

        // Level 40 is the level this test treats as last. Next is not locked there, and it opens
        // the garage with the level select.
        Main.Sington().nowLevel = 40;
        Run("load Level", "wait 1", "click Close", "touch FinishDoor", "wait 6");
        Assert.Throws<ArgumentException>(() => Host.Find("NextLocked"));
        Run("click Next", "wait 3");
        Assert.Equal("Grage", Application.loadedLevelName);
        Assert.Contains("LevelSelectPanel", Host.Show());
    }

    // The skip button opens the next level and goes there.
    [Fact]
    public void SkipLevelOpensAndLoadsTheNextLevel()
    {
        Play();
        Run("click SkipLevel");
        // The skip unlocks level 2 at once. The load into it follows within five seconds.
        Assert.True(Main.GetLevelData(2).isunlock);
        Run("wait 5");
        Assert.Equal("Level", Application.loadedLevelName);
        Assert.Equal(2, Main.Sington().nowLevel);
        Assert.Equal(InGame.GameMode.BreakMode, InGame.single.gameMode);
    }

    // Tutorial cubes show their tips with time stopped; the close button or, for tip 1, a swipe resumes.
    [Fact]
    public void TutorialCubesShowTipsWithTimeStopped()
    {
        Play(1, "Tutorial");
        Run("touch TutorialCube0", "swipe up");
        // The tutorial tip stops time, and the swipe does not close tip 0.
        Assert.Equal(0f, TimeManager.scale);
        Assert.True(Shown("TutorialPanel/Tip0"));
        Assert.Throws<ArgumentException>(() => Host.Find("Tip1"));
        Run("click CloseTip");
        Assert.Equal(1f, TimeManager.scale);
        Assert.Throws<ArgumentException>(() => Host.Find("TutorialPanel"));

        Run("touch TutorialCube1", "ground off");
        Assert.True(Shown("Tip1"));
        Run("swipe up");
        // Tip 1 also closes on a swipe up, and time resumes.
        Assert.Equal(1f, TimeManager.scale);
        Assert.Throws<ArgumentException>(() => Host.Find("TutorialPanel"));
    }

    // The scenery and small components.
    [Fact]
    public void SceneryDoesWhatItSays()
    {
        var log = new System.IO.StringWriter();
        var error = Console.Error;
        // Standard error is captured during Play, and the log is expected to contain the start
        // point's forward vector.
        Console.SetError(log);
        try
        {
            Play();
        }
        finally
        {
            // The error writer is put back even if Play throws.
            Console.SetError(error);
        }
        Assert.Contains(Host.Find("StartPoint").transform.forward.ToString(), log.ToString());
        var fire = Host.Find("Fire").transform;
        Run("axis Horizontal 1", "press Throttle", "ground off", "swipe up", "wait 0.1");
        // Steering, throttle and an air swipe shrink the fire's height below 1.
        Assert.True(fire.localScale.y < 1);
        // A full horizontal axis fills the steer bar.
        Assert.Equal(1f, Host.Find("SteerFill").GetComponent<Image>().fillAmount, 2);
        var panel = Host.Find("StuntInfo").GetComponent<StuntInfoPanel>();
        InGame.single.ui.ShowInfo("first");
        InGame.single.ui.ShowInfo("second");
        Run("wait 0.6");
        Assert.Equal(new[] { "first", "second" }, panel.barlist.Select(b => b.text.text));
        // Info bars are 78 apart and the newest is at 247, so the first bar sits at 247 − 78 =
        // 169.
        Assert.Equal(247f - 78f, panel.barlist[0].transform.localPosition.y, 1);
        Assert.Equal(247f, panel.barlist[1].transform.localPosition.y, 1);

        Run("wait 7");
        var helicopter = Host.Find("Helicopter").GetComponent<Helicopter>();
        Assert.Equal(1, helicopter.step);
        // Eight seconds after the start, the helicopter is on step 1, at about 160 height and z =
        // 200, facing the car on the flat plane.
        Assert.InRange(helicopter.transform.position.y, 159.9f, 161.1f);
        Assert.Equal(200f, helicopter.transform.position.z, 1);
        Vector3 toCar = Car.transform.position - helicopter.transform.position;
        toCar.y = 0;
        Near(toCar.normalized, helicopter.transform.forward);
        var spot = Host.Find("Spotlight").transform;
        // The spotlight hangs 2 units below the helicopter in its local space and points at the
        // finish door.
        Near(helicopter.transform.TransformPoint(new Vector3(0, -2, 0)), spot.position, 0.2f);
        Near((Host.Find("FinishDoor").transform.position - spot.position).normalized, spot.forward);

        var parked = Host.Find("ParkedCar").transform;
        var shadow = Host.Find("CarShadow").transform;
        // The shadow lies flat, 0.05 above the parked car, with the car's heading.
        Near(parked.position + new Vector3(0, 0.05f, 0), shadow.position);
        Assert.Equal(90f, shadow.eulerAngles.x, 1);
        Assert.Equal(parked.eulerAngles.y, shadow.eulerAngles.y, 1);

        var group = new GameObject("Group");
        new GameObject("Child").transform.SetParent(group.transform);
        group.SetLayerWithChild(LayerMask.NameToLayer("RoadItem"));
        // SetLayerWithChild also sets the layer on the child object.
        Assert.All(group.GetComponentsInChildren<Transform>(), t => Assert.Equal("RoadItem", LayerMask.LayerToName(t.gameObject.layer)));
    }

    // A tilt ramp refuses a car that does not lean its way.
    [Fact]
    public void TiltRampRefusesACarNotLeaningItsWay()
    {
        Play();
        Run("touch TiltLeft", "leave TiltLeft", "touch TiltRight", "wait 0.1");
        // A car that is not leaning is refused by the right tilt ramp, and no stunt is counted.
        Assert.False(Car.GetIsTilting());
        Assert.Equal("0/3", TextOf("Stunts"));
        // A roll of 320 degrees is a 40-degree lean, which the right ramp accepts.
        Car.transform.eulerAngles = new Vector3(0, 0, 320);
        Run("leave TiltRight", "touch TiltRight", "wait 0.1");
        Assert.True(Car.GetIsTilting());
    }

    // An item with no name only plays its sound.
    [Fact]
    public void DestroyItemWithNoNameAddsNothing()
    {
        Play(2);
        float tank = Car.nowNos;
        // The first three values are the can's values, but with an empty name. Nothing is paid,
        // counted, added to the tank or shown.
        InGame.single.DestroyItem(70, 0.5f, 1, string.Empty);
        Run("wait 0.1");
        Assert.Equal(0, InGame.single.score);
        Assert.Equal("0/6", TextOf("Breaks"));
        Assert.Equal(tank, Car.nowNos);
        Assert.Empty(Host.Find("StuntInfo").GetComponent<StuntInfoPanel>().barlist);
    }

    // The nitro tank stays between empty and its size.
    [Fact]
    public void NitroTankIsClampedToItsSize()
    {
        Play();
        InGame.single.ChangeNosValue(100);
        // The default car's tank size is 5.5, so adding 100 stops there and removing 100 stops at
        // 0.
        Assert.Equal(5.5f, Car.nowNos, 3);
        InGame.single.ChangeNosValue(-100);
        Assert.Equal(0f, Car.nowNos);
    }

    // The speed cap lowers the horizontal speed and keeps the vertical one.
    [Fact]
    public void SpeedCapKeepsTheVerticalSpeed()
    {
        Play();
        Run("ground off");
        Car.Rigid.velocity = new Vector3(0, -10, 60);
        Run("wait 0.1");
        // The horizontal 60 is cut to the 31 cap while the vertical −10 is kept.
        Near(new Vector3(0, -10, 31), Car.Rigid.velocity, 0.1f);
    }
}

/// <summary>The editor's keyboard controls.</summary>
public class LevelEditorTests : LevelTest
{
    /// <summary>
    /// The true flag starts the host in editor mode, where the keyboard controls below apply.
    /// </summary>
    public LevelEditorTests() : base(true) { }

    // The parked CAR and the editor keys: arrow axes, F brake, B boost, number keys for stunts, H to hold the heading.
    [Fact]
    public void KeysDriveBoostAndStunt()
    {
        Play();
        Run("axis Vertical 1", "axis Horizontal -0.5", "wait 0.1");
        Assert.Equal(2100f, Wheel(0).motorTorque, 1);
        // Half a left axis steers half of full lock, which is −15 degrees.
        Assert.Equal(-15f, Wheel(0).steerAngle, 2);

        Run("axis Horizontal 0", "speed 20", "key F down", "wait 0.1", "key F up");
        Assert.True(InGame.single.IsDrifting());

        Run("key B down", "wait 0.1");
        Assert.Equal(2992.5f, Wheel(0).motorTorque, 1);
        Run("key B up", "wait 0.1");
        Assert.False(Vehicle.boost);

        Run("ground off", "key Alpha3 down", "key Alpha3 up", "wait 1.5", "ground on", "wait 0.1");
        // Key 3 in the air starts a left roll. Landing pays 150 for it.
        Assert.Equal("Left Roll\n+150", TextOf("Info"));

        var parked = Host.Find("ParkedCar").GetComponent<Rigidbody>();
        Run("key H down", "wait 0.1");
        // H turns the parked car at 20 degrees per second, about 0.35 rad/s, and releasing H stops
        // it.
        Assert.Equal(20 * Mathf.Deg2Rad, parked.angularVelocity.y, 2);
        Run("key H up");
        Assert.Equal(Vector3.zero, parked.angularVelocity);
    }
}
