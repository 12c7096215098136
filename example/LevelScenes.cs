/*
 * Builds the level side and registers it by name: a scene "Level", a "Tutorial" scene made of the
 * level scene plus tutorial cubes, ten car prefabs and forty level prefabs. LevelScene builds the
 * follow camera and its presets, the scene effects, the in-game Canvas with its HUD, panels and
 * results, a widget manager holding the mode tip, and last an InGame linked to the UI and the
 * camera. Car builds a car with a rigidbody, a vehicle controller and four wheels, and Level
 * builds a straight course whose star count comes from the level data. Layers and tags are set by
 * name, and the game's lookups have to match these names.
 */
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level side: the scenes "Level" (the scene every level record names) and "Tutorial" (the same
/// with tutorial cubes), the car prefabs "Car/car1".."Car/car10" and the level prefabs
/// "Level/Level1".."Level/Level40", built as their Unity scene and prefab files hold them.
/// </summary>
public static class LevelScenes
{
    public static void Register()
    {
        EngineHost.RegisterScene("Level", LevelScene);
        EngineHost.RegisterScene("Tutorial", TutorialScene);
        for (int i = 1; i <= 10; i++)
        {
            // carName is declared inside the loop, so each lambda captures its own name.
            string carName = "car" + i;
            EngineHost.RegisterPrefab("Car/" + carName, () => Car(carName));
        }
        for (int i = 1; i <= 40; i++)
        {
            // The copy n is needed because the lambdas all share the for variable i; without it
            // every level prefab would read i after the loop, 41.
            int n = i;
            EngineHost.RegisterPrefab("Level/Level" + n, () => Level(n));
        }
    }

    /// <summary>The level scene with three tutorial cubes along the road, showing tips 0, 1 and 2.</summary>
    static void TutorialScene()
    {
        // The whole level scene is built first, and the cubes are added on top of it.
        LevelScene();
        for (int i = 0; i < 3; i++)
        {
            // The cubes sit at z 8, 20 and 32 as root objects; each 20-wide trigger spans the
            // road, and its index selects tip 0, 1 or 2.
            var cube = Put("TutorialCube" + i, null, new Vector3(0, 1, 8 + 12 * i));
            Build.Box(cube, true).size = new Vector3(20, 4, 2);
            cube.AddComponent<TutorialCube>().index = i;
        }
    }

    static void LevelScene()
    {
        // The camera comes first: the later "Pause" button is the one a player's `click Pause` finds.
        var follow = Build.Add<SmoothFollow>("FollowCamera");
        follow.theCameraparent = Build.Object("CameraParent", follow.transform).transform;
        follow.theCamera = Build.Add<Camera>("Camera", follow.theCameraparent);
        // Host's show prints these names; only "Car1" is fixed to its target, and CameraZone in
        // each level switches to it by that name.
        follow.pointList = new[]
        {
            Preset("Car0", follow, 8, 3, 0, false), Preset("InAir", follow, 12, 6, 0, false),
            Preset("CarBoost", follow, 10, 2.5f, 0, false), Preset("CarDrifting", follow, 7, 3, 25, false),
            Preset("Pause", follow, 6, 2, 160, false), Preset("Car1", follow, 5, 2, 0, true),
        };

        var sceneDate = Build.Add<SceneDate>("SceneDate");
        // "Dust" here is the same name a fast ground gives as its parName.
        sceneDate.wheelGtoundEffects = new[]
        {
            Build.Add<ParticleSystem>("WheelSmoke", sceneDate.transform).gameObject,
            Build.Add<ParticleSystem>("Dust", sceneDate.transform).gameObject,
        };

        // The Canvas object is the InGameUI, and TouchPlanel is made before the HUD.
        var ui = Build.Add<InGameUI>("Canvas");
        Build.Add<TouchPlanel>("TouchPlanel", ui.transform);
        BuildHud(ui);
        BuildPanels(ui);
        BuildGameOver(ui);

        var widgets = Build.Add<WidgetManager>("WidgetManager");
        widgets.panels.Add(ModesPanel(ui.transform));

        // InGame is made last and given the ui and the camera after both exist.
        var game = Build.Add<InGame>("InGame");
        game.ui = ui;
        game.followCamera = follow;
    }

    static CameraPositionDate Preset(string name, SmoothFollow follow, float distance, float height, float angle, bool fixedToTarget)
    {
        // Every preset is a child of the follow camera's object.
        var p = Build.Add<CameraPositionDate>(name, follow.transform);
        p.distance = distance;
        p.height = height;
        p.angle = angle;
        p.fixedToTarget = fixedToTarget;
        return p;
    }

    /// <summary>The driving HUD under "GameRun": readouts, goal counters, bars and the control buttons.</summary>
    static void BuildHud(InGameUI ui)
    {
        var run = Build.Object("GameRun", ui.transform);
        ui.gameRunUi = run;
        // The HUD tween starts at scale 1, so the HUD is visible with no grow-in.
        Build.Tween(run, "GameRun", 1);
        var t = run.transform;
        ui.speedText = Build.Text("Speed", t);
        ui.scoretext = Build.Text("Score", t);
        ui.timeText = Build.Text("Time", t);
        ui.starText = Build.Text("Stars", Build.Object("StarBar", t).transform);
        ui.stuntBar = Build.Object("StuntBar", t);
        ui.stuntText = Build.Text("Stunts", ui.stuntBar.transform);
        ui.breakBar = Build.Object("BreakBar", t);
        ui.breakText = Build.Text("Breaks", ui.breakBar.transform);
        // The three counter tweens have an empty id and go from 1.5 to 1 with a hide scale of 1,
        // so they pulse but are never hidden by scaling.
        ui.starTextTweens = Build.List(Build.Tween(ui.starText.gameObject, "", 1.5f, 1, 1));
        ui.stuntTextTweens = Build.List(Build.Tween(ui.stuntText.gameObject, "", 1.5f, 1, 1));
        ui.breakTextTweens = Build.List(Build.Tween(ui.breakText.gameObject, "", 1.5f, 1, 1));

        // Steering: OnUp sets +1, and a positive steering turns right (wheel steer angle, yaw rate).
        Build.Hold("Throttle", t, ui.OnThrottleDown, ui.OnThrottleUp);
        Build.Hold("Brake", t, ui.BreakDown, ui.BreakUp);
        Build.Hold("Boost", t, ui.BoostDown, ui.BoostUp);
        // SteerLeft is wired to the OnDown pair and SteerRight to the OnUp pair.
        Build.Hold("SteerLeft", t, ui.OnDownDown, ui.OnDownUp);
        Build.Hold("SteerRight", t, ui.OnUpDown, ui.OnUpUp);
        Build.Button("Pause", t, ui.PauseGame);
        Build.Button("Reset", t, ui.BackSavePoint);
        // The skip button is made with no calls, because its listener comes from a component that
        // only exists once the button's object does.
        var skipButton = Build.Button("SkipLevel", t);
        skipButton.onClick.AddListener(skipButton.gameObject.AddComponent<SkipLevelButton>().OnClick);

        var nos = ui.nosBar = Build.Add<NosBar>("NosBar", t);
        nos.valueBar = Build.Image("NosValue", nos.transform);
        nos.valueBar.color = new Color(0, 0.5f, 1);
        // Passing valueBar as the slot means Bar fills that image and does not add an Image of its
        // own to NosBar.
        nos.valueBarProcess = Build.Bar(nos.gameObject, nos.valueBar);

        ui.sensitivityBar = Build.Add<Slider>("Sensitivity", t);
        // Sensitivity ranges from 0.5 to 5.
        ui.sensitivityBar.minValue = 0.5f;
        ui.sensitivityBar.maxValue = 5;

        var steer = Build.Add<HandlerSimulator>("SteerMeter", t);
        steer.axisName = "Horizontal";
        // The steer meter reads the "Horizontal" axis into one bar.
        steer.simulatorProcessBars = Build.List(Build.Bar(Build.Object("SteerFill", steer.transform)));
    }

    /// <summary>Notices, the big message, the fader, the balance bar, pause and tutorial panels.</summary>
    static void BuildPanels(InGameUI ui)
    {
        var t = ui.transform;
        var info = Build.Add<StuntInfoPanel>("StuntInfo", t);
        var bar = Build.Add<StuntInfoBar>("InfoBar", info.transform);
        bar.text = Build.Text("Info", bar.transform);
        // The first InfoBar is the template for notices, and barlist starts empty.
        info.textInfoCopy = bar.gameObject;
        info.barlist = Build.List<StuntInfoBar>();
        ui.showInfoPanel = info;

        ui.showBigInfo = Build.Add<BigInfoBar>("BigInfo", t);
        // The big message's Text is on the BigInfo object itself.
        ui.showBigInfo.text = ui.showBigInfo.gameObject.AddComponent<Text>();

        ui.blackForeground = Build.Image("Black", t);
        // The fader starts fully transparent and disabled.
        ui.blackForeground.color = new Color(0, 0, 0, 0);
        ui.blackForeground.enabled = false;

        // The balance bar starts inactive, with its slider and a fixed text.
        ui.balanceBar = Build.Add<BalanceBar>("BalanceBar", t, false);
        ui.balanceBar.slider = Build.Add<Slider>("BalanceSlider", ui.balanceBar.transform);
        Build.Text("Balance", ui.balanceBar.transform, "Keep your balance");

        var pause = Build.Object("PausePanel", t, false);
        ui.gamePause = pause;
        Build.Tween(pause, "Pause");
        Build.Button("Continue", pause.transform, ui.ContinueGame);
        Build.Button("Restart", pause.transform, ui.ResetGame);
        Build.Button("Garage", pause.transform, ui.BackGarage);
        Build.Button("LevelSelect", pause.transform, ui.BackLevelSelect);

        // The tutorial panel starts inactive; tips 0 to 2 match the tutorial cube indexes.
        var tutorial = Build.Object("TutorialPanel", t, false);
        ui.TutorialPanel = tutorial;
        ui.tips = new[]
        {
            Build.Text("Tip0", tutorial.transform, "Hold Throttle to drive; SteerLeft and SteerRight turn.").gameObject,
            Build.Text("Tip1", tutorial.transform, "In the air, swipe to do a stunt.").gameObject,
            Build.Text("Tip2", tutorial.transform, "Hold Boost to use your nitro.").gameObject,
        };
        Build.Button("CloseTip", tutorial.transform, ui.ClosePanel);
    }

    /// <summary>The results: rows counted up by AdditionResultReward, medal, and the menu buttons.</summary>
    static void BuildGameOver(InGameUI ui)
    {
        var over = Build.Add<GameOver>("GameOverPanel", ui.transform, false);
        ui.gameover = over;
        Build.Tween(over.gameObject, "GameOver");
        var t = over.transform;
        over.medal = Build.Image("Medal", t);
        // Medal sprites 0 to 3 are named placeholders; the other and break icons are made the same
        // way.
        over.medalsImage = new[] { Sprite("Medal0"), Sprite("Medal1"), Sprite("Medal2"), Sprite("Medal3") };
        over.otherImage = Sprite("StuntIcon");
        over.breakImage = Sprite("BreakIcon");
        var rows = over.additionResultReward = over.gameObject.AddComponent<AdditionResultReward>();
        // Rows without a tick name get no check flag; the TotalReward row shares the panel's medal
        // image as its icon.
        rows.rows = Build.List(
            Row(ResultInfoDetailType.TimeSeperateInfo, "ResultTime", "TimeTick", null, t),
            Row(ResultInfoDetailType.StarReward, "ResultStars", "StarTick", null, t),
            Row(ResultInfoDetailType.MissionCountReward, "ResultMission", "MissionTick", Build.Image("MissionIcon", t), t),
            Row(ResultInfoDetailType.TotalReward, "ResultCoins", null, over.medal, t),
            Row(ResultInfoDetailType.Score, "ResultScore", null, null, t));

        var menu = Build.Object("GameOverButtons", t);
        Build.Tween(menu, "GameOverButton");
        Build.Button("Next", menu.transform, ui.NextLevel);
        Build.Button("Replay", menu.transform, ui.ResetGame);
        Build.Button("Home", menu.transform, ui.BackGarage);
        // The Levels button has its own tween, id "ForceLevelSelect", going from 1 to 1.3.
        Build.Tween(Build.Button("Levels", menu.transform, ui.BackLevelSelect).gameObject, "ForceLevelSelect", 1, 1.3f);
        // NextLocked carries NextLevelIsUnlock on its own text.
        Build.Text("NextLocked", menu.transform, "Next level locked").gameObject.AddComponent<NextLevelIsUnlock>();
    }

    static AdditionResultReward.Row Row(ResultInfoDetailType type, string name, string tick, Image icon, Transform parent)
    {
        return new AdditionResultReward.Row
        {
            type = type,
            valueText = Build.Text(name, parent),
            checkFlag = tick == null ? null : Build.Text(tick, parent, "✓").gameObject,
            icon = icon,
        };
    }

    static Sprite Sprite(string name)
    {
        // The sprite has only a name and no texture behind it.
        return new Sprite { name = name };
    }

    /// <summary>The mode tip InGame pushes on the first visit of a level: one text per mode, and Close.</summary>
    static GameObject ModesPanel(Transform parent)
    {
        // The mode tip is inactive inside its own ModeCanvas and shares its name with the garage's
        // mode panel.
        var panel = Build.Object("ModesSelectPanel", Build.Object("ModeCanvas", parent).transform, false);
        var show = panel.AddComponent<ModeShow>();
        show.mode = new[]
        {
            Build.Text("StuntMode", panel.transform, "Stunt mode: do the stunts and collect the stars on the way to the finish.").gameObject,
            Build.Text("TimeStuntMode", panel.transform, "Timed stunt mode: do the stunts and collect the stars before the time runs out.").gameObject,
            Build.Text("BreakMode", panel.transform, "Break mode: break the road items and collect the stars on the way to the finish.").gameObject,
            Build.Text("TimeBreakMode", panel.transform, "Timed break mode: break the road items and collect the stars before the time runs out.").gameObject,
        };
        // Close only deactivates this panel.
        Build.Button("Close", panel.transform, () => panel.SetActive(false));
        return panel;
    }

    static GameObject Put(string name, Transform parent, Vector3 position)
    {
        var go = Build.Object(name, parent);
        // The position is local, so with a null parent it is the world position.
        go.transform.localPosition = position;
        return go;
    }

    /// <summary>
    /// A car: input, controller with four wheels, stunts, flashing, nitro effect, tilt pivots and the
    /// body collider; CarInput reads its stats, paint and wheels from the data record carName.
    /// </summary>
    static GameObject Car(string carName)
    {
        var car = Build.Object(carName);
        // The car's mass is 1000.
        car.AddComponent<Rigidbody>().mass = 1000;
        var vehicle = car.AddComponent<VehicleController>();
        var stunts = car.AddComponent<StuntCtrl>();
        var input = car.AddComponent<CarInput>();
        car.AddComponent<FlashEffect>();
        // The data record name is set before anything reads it.
        input.carName = carName;
        vehicle.NumWheels = 4;
        vehicle.EBrakePower = 3000;
        vehicle.LimitHorizontalVelocity = true;
        vehicle.HasInAirControl = true;
        // In the air, steering banks the car (negative: steering right rolls it to the right, for the
        // tilt ramps) and the throttle pitches it a little; no yaw, so a long bank turns it over.
        vehicle.InAirPitchSpeed = 10;
        vehicle.InAirRollSpeed = -40;
        // The centre of mass is 0.3 above the car's origin.
        vehicle.CenterOfMass = new Vector3(0, 0.3f, 0);

        var body = Put("Body", car.transform, new Vector3(0, 0.6f, 0));
        // Host's Contact looks for this box by its layer "CarCollider"; the box is solid, 2 × 1 ×
        // 4.4, and tagged "CarBody".
        Build.Box(body, false, "CarCollider", "CarBody").size = new Vector3(2, 1, 4.4f);
        input.bodyMaterial = body.AddComponent<Renderer>().material;
        // The tilt pivots sit one unit to each side.
        input.tiltL = Put("TiltL", car.transform, new Vector3(-1, 0, 0)).transform;
        input.tiltR = Put("TiltR", car.transform, new Vector3(1, 0, 0)).transform;
        Build.Add<ParticleSystem>("NosEffect", car.transform);
        stunts.stuntEffect = Build.Add<ParticleSystem>("StuntEffect", car.transform);

        string[] names = { "FL", "FR", "RL", "RR" };
        for (int i = 0; i < 4; i++)
        {
            // Even indexes are on the left and the first two are at the front: i 0 gives FL (-0.9,
            // 0.4, 1.4), i 3 gives RR (0.9, 0.4, -1.4).
            var position = new Vector3(i % 2 == 0 ? -0.9f : 0.9f, 0.4f, i < 2 ? 1.4f : -1.4f);
            var collider = Put("Wheel" + names[i], car.transform, position).AddComponent<WheelCollider>();
            // The wheels share the body's layer; this is why Host skips WheelColliders when it
            // looks for the body.
            collider.gameObject.layer = LayerMask.NameToLayer("CarCollider");
            var mesh = Put("WheelMesh" + names[i], car.transform, position).AddComponent<Renderer>();
            if (i == 0)
            {
                // The first wheel's material becomes wheelMaterial, and all four meshes get it as
                // their shared material.
                input.wheelMaterial = mesh.material;
            }
            mesh.sharedMaterial = input.wheelMaterial;
            // All four wheels drive; the front two steer up to 30 and the rear two take the
            // handbrake.
            vehicle.Wheels.Add(new WheelControl
            {
                Collider = collider, Transform = mesh.transform, HasTorque = true,
                HasSteering = i < 2, SteerAngle = i < 2 ? 30 : 0, HasEBrake = i >= 2,
            });
        }
        return car;
    }

    /// <summary>A road item: box collider (trigger or not), tag and layer "RoadItem", optionally a Rigidbody.</summary>
    static GameObject Item(string name, Transform parent, Vector3 position, bool trigger, bool rigid, bool tagged = true)
    {
        var go = Put(name, parent, position);
        // The layer is always "RoadItem"; the tag is set only when tagged is true.
        Build.Box(go, trigger, "RoadItem", tagged ? "RoadItem" : null);
        if (rigid)
        {
            go.AddComponent<Rigidbody>();
        }
        return go;
    }

    static T Breakable<T>(GameObject go, string itemName) where T : ToBreakItem
    {
        // The item name goes on the breakable component, not on the object.
        var item = go.AddComponent<T>();
        item.itemName = itemName;
        return item;
    }

    /// <summary>
    /// Level n: a straight road along +z from StartPoint (0,0,0) to the FinishDoor at z 190, three
    /// overlapping road segments, the ground and a wall, one of each level item, as many stars as
    /// the level asks for, and the scenery. All within 200 of the start, so none is culled.
    /// </summary>
    static GameObject Level(int n)
    {
        var level = Build.Object("Level" + n);
        // EasyPrefabNode sits on the level root.
        level.AddComponent<EasyPrefabNode>();
        var t = level.transform;
        var start = Put("StartPoint", t, Vector3.zero);
        // The start point is the course origin.
        start.AddComponent<ty>();

        // The main ground is 220 long and centred at z 100, so it runs from z -10 to 210.
        var ground = Put("Ground", t, new Vector3(0, -0.5f, 100));
        Build.Box(ground, false, "Road", "Ground").size = new Vector3(20, 1, 220);
        ground.AddComponent<Ground>();
        var fast = Put("FastGround", t, new Vector3(0, -0.5f, 150));
        Build.Box(fast, false, "Road", "Ground").size = new Vector3(20, 1, 20);
        var fastGround = fast.AddComponent<Ground>();
        // FastGround covers z 140 to 160 on top of the main ground and raises "Dust".
        fastGround.changePercent = 0.1f;
        fastGround.parName = "Dust";
        fastGround.raiseDust = true;
        // The wall's centre at x 11 puts it from 10.5 to 11.5, just past the road's edge at x 10.
        Build.Box(Put("Wall", t, new Vector3(11, 1, 100)), false, "Wall").size = new Vector3(1, 3, 220);
        for (int i = 0; i < 3; i++)
        {
            // Segments centred at z 35, 100 and 165, each 72 long, cover -1..71, 64..136 and
            // 129..201 and overlap by 7.
            var road = Put("Road" + (i + 1), t, new Vector3(0, 2, 35 + 65 * i));
            Build.Box(road, true, "Road").size = new Vector3(20, 6, 72);
            // The save point is at local (0, -2, -34), which is world y 0 and z 1, 66 or 131, near
            // each segment's start.
            road.AddComponent<RoadTrigger>().savePoint = Put("SavePoint", road.transform, new Vector3(0, -2, -34)).transform;
        }

        // There is at least one star even when the level asks for none.
        int stars = System.Math.Max(1, Main.GetLevelData(n).needProps);
        for (int i = 0; i < stars; i++)
        {
            // Stars are spread from z 12: with 4 stars they sit at 12, 54.5, 97 and 139.5, and
            // they always stay below 182.
            var star = Item("Star", t, new Vector3(0, 1, 12 + 170f * i / stars), true, false).AddComponent<Star>();
            star.par = Build.Add<ParticleSystem>("StarEffect", star.transform);
        }

        var can = Breakable<Can>(Item("Can", t, new Vector3(-3, 0.5f, 40), false, true), "jerrican");
        // The can's piece starts inactive, with its own rigidbody.
        can.changeBodys = new[] { Build.Object("CanPiece", can.transform, false) };
        can.changeBodys[0].AddComponent<Rigidbody>();

        var plate = Breakable<Plate>(Item("Plate", t, new Vector3(3, 1, 45), true, true), "guidepost");
        for (int i = 1; i <= 2; i++)
        {
            var piece = Put("PlatePiece" + i, plate.transform, new Vector3(0, i - 1.5f, 0));
            piece.AddComponent<Rigidbody>().isKinematic = true;
            // The plate pieces are kinematic, and their colliders start disabled.
            Build.Box(piece, false, "RoadItem").enabled = false;
        }

        Breakable<Tyre>(Item("Tyre", t, new Vector3(-3, 0.5f, 55), false, true), "tyres");
        // The stack is made with Put, so it has no collider or layer and gets its tag by hand; its
        // tyres are untagged and marked isInGroup.
        var stack = Breakable<ItemGroups>(Put("TyreStack", t, new Vector3(3, 0, 60)), "tyres");
        stack.gameObject.tag = "RoadItem";
        for (int i = 1; i <= 3; i++)
        {
            Breakable<Tyre>(Item("GroupTyre" + i, stack.transform, new Vector3(0, i - 0.5f, 0), false, true, false), "tyres").isInGroup = true;
        }

        var wreck = Breakable<CarItem>(Item("CarItem", t, new Vector3(-4, 1, 70), false, true), "BrokenCar_blue");
        wreck.nomralBody = Build.Add<Renderer>("NormalBody", wreck.transform).gameObject;
        wreck.breakBody = Build.Add<Renderer>("BrokenBody", wreck.transform).gameObject;
        wreck.crashParticleEffect = Build.Add<ParticleSystem>("CrashEffect", wreck.transform);

        // Hitting FlyCircle's own collider breaks it; its trigger child FlyThrough (reported to the
        // Rigidbody's object) is driving through it.
        var fly = Item("FlyCircle", t, new Vector3(0, 4, 80), false, true).AddComponent<FlyCircle>();
        fly.lFly = Put("RotorL", fly.transform, new Vector3(-2, 0, 0)).transform;
        fly.rFly = Put("RotorR", fly.transform, new Vector3(2, 0, 0)).transform;
        fly.bodylist = new[] { Build.Object("FlyPart1", fly.transform), Build.Object("FlyPart2", fly.transform) };
        // The FlyThrough trigger is 4 × 4 × 1 and has no rigidbody of its own.
        Build.Box(Build.Object("FlyThrough", fly.transform), true, "RoadItem").size = new Vector3(4, 4, 1);

        var giant = Put("Giant", t, new Vector3(0, 0, 90)).AddComponent<Giant>();
        for (int i = 1; i <= 3; i++)
        {
            // The gates are at world z 94, 98 and 102, each a trigger that spans the road.
            var gate = Put("GiantGate" + i, giant.transform, new Vector3(0, 3, 4 * i));
            Build.Box(gate, true).size = new Vector3(20, 6, 1);
            gate.AddComponent<GiantTrigger>();
        }

        for (int i = 0; i < 2; i++)
        {
            var ramp = Put(i == 0 ? "TiltLeft" : "TiltRight", t, new Vector3(i == 0 ? -5 : 5, 0, 100));
            Build.Box(ramp, true).size = new Vector3(3, 1, 6);
            var tilt = ramp.AddComponent<Tiltitem>();
            // Only the first ramp, at x -5, has isleft set.
            tilt.isleft = i == 0;
            tilt.distance = 30;
            tilt.speed = 20;
            tilt.yPosition = 0.5f;
        }

        // ExpoCan is a trigger with no rigidbody.
        Item("ExpoCan", t, new Vector3(4, 0.5f, 105), true, false).AddComponent<ExpoCan>().gameObject.AddComponent<ParticleSystem>();

        var zone = Put("CameraZone", t, new Vector3(0, 2, 112));
        Build.Box(zone, true).size = new Vector3(20, 6, 10);
        // CameraZone covers z 107 to 117.
        zone.AddComponent<CameraTrigger>().CameraName = "Car1";
        var fixedZone = Put("FixedCameraZone", t, new Vector3(0, 2, 125));
        Build.Box(fixedZone, true).size = new Vector3(20, 6, 10);
        var fixedCamera = fixedZone.AddComponent<CameraTrigger>();
        fixedCamera.useFixedCamera = true;
        // The fixed camera point sits at world (12, 10, 125).
        fixedCamera.cameraPoint = Put("CameraPoint", fixedZone.transform, new Vector3(12, 8, 0)).transform;

        var limit = Put("SpeedLimit", t, new Vector3(0, 2, 135));
        Build.Box(limit, true).size = new Vector3(20, 6, 2);
        // The speed limit trigger covers z 134 to 136.
        limit.AddComponent<SpeedLimit>().speedLimit = 10;
        var fix = Put("FixPosition", t, new Vector3(2, 1, 145));
        Build.Box(fix, true).size = new Vector3(4, 2, 10);
        fix.AddComponent<FixPosition>();

        // The helicopter is off the road, high up, near the start.
        var helicopter = Put("Helicopter", t, new Vector3(15, 20, 30)).AddComponent<Helicopter>();
        helicopter.screw = Put("Screw", helicopter.transform, new Vector3(0, 2, 0)).transform;
        var finish = Put("FinishDoor", t, new Vector3(0, 2, 190));
        // The finish trigger covers z 189 to 191, inside the last road segment.
        Build.Box(finish, true).size = new Vector3(20, 6, 2);
        finish.AddComponent<FinishDoor>();

        // Scenery.
        Put("Fire", t, new Vector3(8, 1, 60)).AddComponent<FireTween>();
        Put("RollArrow", t, new Vector3(-8, 2, 100)).AddComponent<Renderer>().gameObject.AddComponent<RollArrow>();
        var spotlight = Put("Spotlight", t, new Vector3(15, 18, 30)).AddComponent<LookTarget>();
        // The spotlight follows the helicopter 2 below it and aims at the finish door.
        spotlight.positionTarget = helicopter.transform;
        spotlight.positionOffset = new Vector3(0, -2, 0);
        spotlight.target = finish.transform;
        Put("ViewCrate", t, new Vector3(-9, 0.5f, 150)).AddComponent<Rigidbody>().gameObject.AddComponent<ViewObject>();
        var parked = Put("ParkedCar", t, new Vector3(-9, 0, 170));
        // The parked car is turned 90 degrees around y.
        parked.transform.eulerAngles = new Vector3(0, 90, 0);
        parked.AddComponent<Rigidbody>();
        parked.AddComponent<CAR>();
        var shadow = Put("CarShadow", t, new Vector3(-9, 0.05f, 170)).AddComponent<Shadow>();
        // The shadow follows the parked car, 0.05 above it.
        shadow.target = parked.transform;
        shadow.offset = new Vector3(0, 0.05f, 0);
        return level;
    }
}
