// The scenes, built in code as the Unity editor would have laid them out: only the objects the
// scripts look up or are wired to, blank placeholders for art and short placeholder texts.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Each builder runs when the engine loads the scene registered under its name. It creates the
/// objects, sets the script fields, and adds button listeners, so renaming an object here changes
/// what host commands can find by name.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Menu", Menu);
        Engine.RegisterScene("LevelSelection", LevelSelection);
        // Both gameplay names build the same scene. The menu's SurvivalMode button sets Level to
        // 25 before showing its loading panel.
        Engine.RegisterScene("GamePlay 3", GamePlay);
        Engine.RegisterScene("SurvivalMode", GamePlay);
    }

    /// <summary>
    /// Components given here are attached when the object is made, before it is parented and
    /// tagged. The active flag is applied last.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.SetParent(parent.transform);
        if (tag != null) go.tag = tag;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns the added component, not its object, and the object carries no other component.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true, string tag = null) where T : Component =>
        Obj(name, parent, active, tag).AddComponent<T>();

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    /// <summary>
    /// Listeners are added in argument order, and a click runs them in that order.
    /// </summary>
    static Button Btn(string name, GameObject parent, params Action[] onClick)
    {
        Button b = Add<Button>(name, parent);
        foreach (Action a in onClick) b.onClick.AddListener(a);
        return b;
    }

    /// <summary>
    /// Names run from prefix0 upward: Many("Held", 22) gives Held0 to Held21. Unlike Obj, these
    /// objects start inactive unless active is passed.
    /// </summary>
    static GameObject[] Many(string prefix, int count, GameObject parent = null, bool active = false)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++) list[i] = Obj(prefix + i, parent, active);
        return list;
    }

    /// <summary>
    /// Texts("Mission of level", 26) yields "Mission of level 0" to "Mission of level 25".
    /// </summary>
    static string[] Texts(string prefix, int count)
    {
        var list = new string[count];
        for (int i = 0; i < count; i++) list[i] = prefix + " " + i;
        return list;
    }

    /// <summary>
    /// The panel starts inactive and its bar is an active child. myScript is true only for the
    /// gameplay panel.
    /// </summary>
    static LoadingSlider Loading(GameObject parent, bool myScript)
    {
        LoadingSlider ls = Add<LoadingSlider>("LoadingPanel", parent, false);
        ls.myScript = myScript;
        ls.loadingSlider = Add<Slider>("LoadingBar", ls.gameObject);
        return ls;
    }

    static void Menu()
    {
        // The ads object is kept across scenes, so it is made once.
        if (!ObvoFenAdsManager._instance)
            Obj("AdsManager", null, true, null, typeof(ADManager), typeof(ObvoFenAdsManager));
        // The menu's panels hang under one Canvas object. The settings panel, exit panel and VIP
        // popup start hidden.
        var canvas = Obj("Canvas");
        // MenuManager gets an AudioSource on its own object and an empty AudioClip in btnClips.
        MenuManager mm = Obj("MenuManager", null, true, null, typeof(AudioSource), typeof(MenuManager)).GetComponent<MenuManager>();
        mm.btnClips = new AudioClip();
        mm.menuPanel = Obj("MenuPanel", canvas);
        Btn("Play", mm.menuPanel, mm.Play);
        Btn("Setting", mm.menuPanel, mm.Setting);
        // Exit runs mm.Exit first, then hides the menu panel and shows the exit panel.
        Btn("Exit", mm.menuPanel, mm.Exit, () => { mm.exitPanel.SetActive(true); mm.menuPanel.SetActive(false); });
        Btn("RateUs", mm.menuPanel, mm.RateUs);
        Btn("MoreGames", mm.menuPanel, mm.MoreGames);
        Btn("Vip", mm.menuPanel, mm.vipButton);
        // Made before the SurvivalMode listener, which captures it.
        LoadingSlider loading = Loading(canvas, false);
        // The button is made bare, and its listener is added once survivalLockImg is set. The
        // listener reads the lock's activeSelf at click time, so whatever shows or hides the lock
        // later decides what a click does.
        mm.survivalMode = Btn("SurvivalMode", mm.menuPanel);
        mm.survivalLockImg = Obj("SurvivalLock", mm.menuPanel);
        mm.survivalMode.onClick.AddListener(() =>
        {
            // The lock image lies over the button and takes the click while it shows.
            if (mm.survivalLockImg.activeSelf) { Console.WriteLine("[host] SurvivalMode is locked"); return; }
            // 25 is the highest index of the 26 level buttons in LevelSelection.
            PlayerPrefs.SetInt("Level", 25);
            loading.gameObject.SetActive(true);
        });
        mm.settingPanel = Obj("SettingPanel", canvas, false);
        // Only the Off buttons are kept in fields; the On buttons are reached only through their
        // listeners.
        mm.musicOffBtn = Btn("MusicOff", mm.settingPanel, mm.MusicOff);
        Btn("MusicOn", mm.settingPanel, mm.MusicOn);
        mm.soundOffBtn = Btn("SoundOff", mm.settingPanel, mm.SoundOff);
        Btn("SoundOn", mm.settingPanel, mm.SoundOn);
        Btn("Back", mm.settingPanel, mm.Back);
        mm.exitPanel = Obj("ExitPanel", canvas, false);
        Btn("ExitYes", mm.exitPanel, mm.ExitYes);
        Btn("ExitNo", mm.exitPanel, mm.ExitNo);
        mm.vipPopup = Obj("VipPopup", canvas, false);
        Btn("VipOffer", mm.vipPopup, mm.vipoffer);
        Btn("CloseVip", mm.vipPopup, mm.closevipPopup);
    }

    static void LevelSelection()
    {
        LevelManager lm = Obj("LevelManager", null, true, null, typeof(AudioSource), typeof(LevelManager)).GetComponent<LevelManager>();
        lm.btnClips = new AudioClip();
        lm.typingSpeed = 0.05f;
        lm.sentences = Texts("Mission of level", 26);
        lm.levelPanel = Obj("LevelPanel");
        // Each level button starts disabled, and Game.Click refuses a disabled button. A level can
        // be clicked only once something sets that button's enabled to true. Its Levelscript gets
        // the same index and an active Lock child.
        for (int i = 0; i < 26; i++)
        {
            // A fresh copy on each pass. The for loop's i is one variable, so capturing it
            // directly would make every button call Level(26).
            int level = i;
            Button b = Btn("Level" + i, lm.levelPanel, () => lm.Level(level));
            b.enabled = false;
            Levelscript ls = b.gameObject.AddComponent<Levelscript>();
            ls.levelNo = i;
            ls.lockimage = Obj("Lock" + i, b.gameObject);
        }
        // The previews, one per level, start inactive.
        lm.levelImage = Many("Preview", 26, lm.levelPanel);
        lm.MissionTxt = Label("MissionText", lm.levelPanel);
        var popup = Obj("MissionPopup", null, false);
        lm.popUpMissionTxt = Label("PopupMissionText", popup);
        // The popup is shown before missionCheck runs.
        Btn("Mission", lm.levelPanel, () => popup.SetActive(true), lm.missionCheck);
        Btn("CloseMission", popup, () => popup.SetActive(false));
        // Stored as its GameObject and hidden after its listener is attached.
        lm.playButton = Btn("play", lm.levelPanel, lm.play).gameObject;
        lm.playButton.SetActive(false);
        Btn("BackBtn", lm.levelPanel, lm.BackBtn);
        // Here the loading panel is a top-level object, not under a canvas.
        LoadingSlider loading = Loading(null, false);
        lm.loadingPanel = loading.gameObject;
        lm.loadingSlider = loading.loadingSlider;
    }

    static void GamePlay()
    {
        // One empty clip is shared by the gameplay level manager and GameManager.
        var clip = new AudioClip();
        // Its Start sets timeScale to 1, so it comes before the two that pause for the intro.
        newLevelManagerForGameplay nlm = Obj("LevelManagerForGameplay", null, true, null, typeof(AudioSource), typeof(newLevelManagerForGameplay)).GetComponent<newLevelManagerForGameplay>();
        // Each audioSource field points to the AudioSource on the script's own object.
        nlm.audioSource = nlm.GetComponent<AudioSource>();
        nlm.btnClips = clip;
        nlm.sentences = Texts("Mission of level", 26);
        UIManage ui = Add<UIManage>("UIManage");
        GameManager gm = Obj("GameManager", null, true, null, typeof(AudioSource), typeof(GameManager)).GetComponent<GameManager>();
        gm.audioSource = gm.GetComponent<AudioSource>();
        gm.btnClips = clip;

        // The mother, with her held items in PlayerController.objects.
        var player = Obj("Player", null, true, "Player", typeof(Animator), typeof(Collider), typeof(PlayerController),
            typeof(RigidbodyFirstPersonController), typeof(checkPointScript));
        PlayerController pc = player.GetComponent<PlayerController>();
        // There are 22 held slots, Held0 to Held21, each with a Collider and all inactive. Slots
        // 0, 1, 6 and 7 get item names, and slots 0, 1 and 6 get tags. Only 0 and 6 are switched
        // on, so play starts holding the dirty feeder and the dirty pacifier.
        pc.objects = Many("Held", 22, player);
        foreach (GameObject item in pc.objects) item.AddComponent<Collider>();
        pc.objects[0].name = "DirtyFeeder";
        pc.objects[0].tag = "Feeder";
        pc.objects[1].name = "CleanFeeder";
        pc.objects[1].tag = "CleanFedder";
        pc.objects[6].name = "DirtyPacifier";
        pc.objects[6].tag = "Pacifier";
        pc.objects[7].name = "CleanPacifier";
        pc.objects[0].SetActive(true);
        pc.objects[6].SetActive(true);
        // The water and diaper held items start hidden.
        pc.water1 = Obj("HeldWater", player, false);
        pc.daiper = Obj("HeldDiaper", player, false);
        // This controller is handed to the tap and the milk dispenser below.
        var body = player.GetComponent<RigidbodyFirstPersonController>();
        checkPointScript cps = player.GetComponent<checkPointScript>();
        cps.infoImage = Obj("InfoImage", null, false);
        cps.infoText = Label("InfoText", cps.infoImage);
        // UIManage later takes its CameraShake from this object.
        var camera = Obj("MainCamera", null, true, null, typeof(FollowCamera), typeof(CameraShake));
        Obj("LookCamera", null, true, null, typeof(CameraRotator));

        // Level layout.
        gm.levels = Many("LevelObject", 26);
        // These three arrays each hold 26 inactive objects, one per level index.
        gm.momSpawner = Many("MomSpawn", 26);
        gm.FinishPointSpawner = Many("FinishSpawn", 26);
        for (int i = 0; i < 26; i++)
        {
            // Level i spawns at x = 10i, with its finish 20 ahead on z: level 3 gives (30, 0, 0)
            // and (30, 0, 20).
            gm.momSpawner[i].transform.position = new Vector3(10 * i, 0, 0);
            gm.FinishPointSpawner[i].transform.position = new Vector3(10 * i, 0, 20);
        }
        gm.momPlayer = player;
        // The finish point gets both GameManager and UIManage.
        gm.finishPoint = Obj("FinishPoint", null, true, null, typeof(Collider), typeof(FinishPointScript)).GetComponent<FinishPointScript>();
        gm.finishPoint.gamemanager = gm;
        gm.finishPoint.uiManage = ui;
        // The cloud panel and every cloud or toy in it start hidden.
        gm.cloudPanel = Obj("CloudPanel", null, false);
        gm.feedercloud = Obj("FeederCloud", gm.cloudPanel, false);
        gm.diapercloud = Obj("DiaperCloud", gm.cloudPanel, false);
        gm.pacifiercloud = Obj("PacifierCloud", gm.cloudPanel, false);
        gm.purpleDuckToy = Obj("PurpleDuckToy", gm.cloudPanel, false);
        gm.orangeDuckToy = Obj("OrangeDuckToy", gm.cloudPanel, false);
        gm.YellowDuckToycloud = Obj("YellowDuckToyCloud", gm.cloudPanel, false);
        gm.yellowBallCloud = Obj("YellowBallCloud", gm.cloudPanel, false);
        gm.purpleBallCloud = Obj("PurpleBallCloud", gm.cloudPanel, false);
        gm.elephantcloud = Obj("ElephantCloud", gm.cloudPanel, false);
        gm.couchCloud = Obj("CouchCloud", gm.cloudPanel, false);
        gm.vacuumCloud = Obj("VacuumCloud", gm.cloudPanel, false);
        gm.swing = Obj("Swing", null, false);
        gm.machine = Obj("Machine", null, false);
        gm.babycry = Obj("BabyCry", null, false);
        gm.basket = Obj("Basket");
        gm.throwbutton = Obj("ThrowButton", null, false);
        gm.lightpanel = Obj("LightPanel", null, false);
        gm.pamper = Obj("Pamper");
        gm.man = Obj("Man");
        // No field refers to the two husbands; they can only be found by their tags.
        Obj("Husband", null, true, "Husband");
        Obj("Husband1", null, true, "Husband1");

        // HUD: the clock, the three meters and the play buttons.
        var hud = Obj("HUD");
        // The labels are wired to fields, but the three sliders below are not. They carry tags
        // instead, so those tags must stay as written.
        gm.timeText = Label("TimeText", hud);
        gm.basketpoint = Label("BasketPoint", hud);
        gm.ToiletText = Label("ToiletTextLabel", hud);
        gm.CoffeeText = Label("CoffeeTextLabel", hud);
        Add<Slider>("HungerSlider", hud, true, "hungerSlider");
        Add<Slider>("ToiletSlider", hud, true, "toiletSlider");
        Add<Slider>("CoffeeSlider", hud, true, "coffeeSlider");
        ui.gradeText = Label("GradeText", hud);
        // The Pause object is kept for the complete panel's ObjectFalseOnActive.
        GameObject pause = Btn("Pause", hud, ui.Paused).gameObject;
        Btn("ShowSpeed", hud, ui.showSpeed);
        // Toilet runs LowToiletSlider, then whentoilet.
        Btn("Toilet", hud, gm.LowToiletSlider, gm.whentoilet);
        Btn("PictureBtn", hud, ui.pictureBtn);
        ui.touchobj = Add<TouchObject>("TouchObject");
        ui.camshake = camera.GetComponent<CameraShake>();
        // UIManage and GameManager point at each other. UIManage also gets the player and the
        // gameplay level manager.
        ui.gamemanager = gm;
        gm.uiManage = ui;
        ui.player = pc;
        ui._levelManager = nlm;

        // Panels.
        ui.TextPanel = Obj("TextPanel", null, false);
        // The 26 level texts start hidden inside the hidden text panel.
        ui.levelText = Many("LevelText", 26, ui.TextPanel);
        Btn("TextOK", ui.TextPanel, ui.TextOK);
        // InterPanel and Conversation start shown, with one active InterText entry.
        ui.InterPanel = Obj("InterPanel");
        ui.Conversation = Obj("Conversation");
        ui.InterText = Many("InterText", 1, ui.InterPanel, true);
        Btn("Panelhide", ui.InterPanel, ui.Panelhide);
        ui.completePanel = Obj("CompletePanel", null, false);
        // The three stars start hidden. stars and levelStars hold the same array, so a change made
        // through either field shows in the other.
        ui.levelStars = Many("Star", 3, ui.completePanel);
        ui.stars = ui.levelStars;
        Btn("Next", ui.completePanel, ui.Next);
        Btn("Restart", ui.completePanel, ui.Restart);
        Btn("Home", ui.completePanel, ui.Home);
        ui.completePanel.AddComponent<ObjectFalseOnActive>().obj = pause;
        ui.rateUsPanel = Obj("RateUsPanel", ui.completePanel);
        Btn("RateNow", ui.rateUsPanel, ui.RateNow);
        Btn("RateLater", ui.rateUsPanel, ui.RateLater);
        // The gameplay level manager uses the complete panel as its level panel.
        nlm.levelPanel = ui.completePanel;
        // Only this loading panel is made with myScript true.
        LoadingSlider loading = Loading(null, true);
        nlm.loadingPanel = loading.gameObject;
        nlm.loadingSlider = loading.loadingSlider;
        nlm.MissionTxt = Label("GameplayMissionText", null);
        nlm.playButton = Obj("GameplayPlay");
        ui.failedPanel = Obj("FailedPanel", null, false);
        FailedPanelGrades grades = ui.failedPanel.AddComponent<FailedPanelGrades>();
        grades.gradePoints = Label("YourScore", ui.failedPanel);
        grades.highScore = Label("BestScore", ui.failedPanel);
        grades.time = Label("FailTime", ui.failedPanel);
        // revieveBtn keeps the Button, while reviveBtn and reviveButton both hold its object.
        ui.revieveBtn = Btn("Revive", ui.failedPanel, ui.ReviveClick);
        ui.reviveBtn = ui.reviveButton = ui.revieveBtn.gameObject;
        Btn("FailedRestart", ui.failedPanel, ui.FailedRestart);
        // Home is the name of a button in the complete, failed and paused panels, so a click by
        // name reaches whichever one GameObject.Find returns.
        Btn("Home", ui.failedPanel, ui.Home);
        ui.fillbarPopup = Obj("FillBarPopup", ui.failedPanel);
        ui.fillbarText = Label("FillBarText", ui.fillbarPopup);
        // The popup's OK calls GameManager, not UIManage.
        Btn("OK", ui.fillbarPopup, gm.ok);
        ui.revivePanel = Obj("RevivePanel", null, false);
        ui.pausedPanel = Obj("PausedPanel", null, false);
        Btn("Resume", ui.pausedPanel, ui.Resume);
        Btn("Home", ui.pausedPanel, ui.Home);
        ui.speedPanel = Obj("SpeedPanel", null, false);
        // FreeSpeed passes true and Speed passes false to the same method.
        Btn("FreeSpeed", ui.speedPanel, () => ui.videoSpeed(true));
        Button speed = Btn("Speed", ui.speedPanel, () => ui.videoSpeed(false));
        Add<ADGGType>("SpeedVideoIcon", speed.gameObject);
        InstructionButton ib = Add<InstructionButton>("InstructionButton");
        ib.instance = Add<InstructionTextPanel>("InstructionTextPanel");
        ib.InstructionPanel = Obj("InstructionPanel");
        // OFFPanel's own method runs first, then the panel is hidden.
        Btn("OFFPanel", ib.InstructionPanel, ib.OFFPanel, () => ib.InstructionPanel.SetActive(false));

        // Pickups and tasks.
        FoodAction food = Obj("FoodTable", null, true, "food", typeof(Collider), typeof(FoodAction)).GetComponent<FoodAction>();
        // Each pickup's item carries GradePoints. The food and coffee tables are tagged food and
        // coffee.
        food.food = Obj("Food", food.gameObject, true, null, typeof(GradePoints));
        food.pickup = Obj("FoodPickup", food.gameObject);
        // The hand buttons sit in the HUD, not on their tables.
        food.handButton = Btn("FoodHand", hud, food.newButton).gameObject;
        coffee cup = Obj("CoffeeTable", null, true, "coffee", typeof(Collider), typeof(coffee)).GetComponent<coffee>();
        cup.coffee1 = Obj("CoffeeCup", cup.gameObject, true, null, typeof(GradePoints));
        cup.pickup = Obj("CoffeePickup", cup.gameObject);
        cup.handButton = Btn("CoffeeHand", hud, cup.newButton).gameObject;
        // The tap and the milk dispenser share one wait panel and one make bar.
        var cookingWaitPanel = Obj("CookingWaitPanel", null, false);
        var foodMakeBar = Obj("FoodMakeBar", null, false);
        WaterTap tap = Obj("Tap", null, true, null, typeof(Collider), typeof(WaterTap)).GetComponent<WaterTap>();
        tap.player = player;
        tap.body = body;
        tap.water1 = Obj("TapWater", tap.gameObject);
        tap.WaterSplash = Obj("WaterSplash", tap.gameObject, false);
        tap.cookingWaitPanel = cookingWaitPanel;
        tap.foodMakeBar = foodMakeBar;
        MilkDispanser milk = Obj("MilkDispenser", null, true, null, typeof(Collider), typeof(MilkDispanser)).GetComponent<MilkDispanser>();
        milk.player = player;
        milk.body = body;
        milk.milk = Obj("Milk", milk.gameObject);
        milk.placedObject = Obj("PlacedFeeder", milk.gameObject);
        milk.milkparticles = Obj("MilkParticles", milk.gameObject, false);
        milk.openfeder = Obj("OpenFeeder", milk.gameObject, false);
        milk.cookingWaitPanel = cookingWaitPanel;
        milk.foodMakeBar = foodMakeBar;
        level4 diaper = Obj("DiaperPickup", null, true, "level4", typeof(Collider), typeof(level4)).GetComponent<level4>();
        diaper.diaper1 = Obj("Diaper", diaper.gameObject, true, null, typeof(GradePoints));
        painting paint = Obj("Painting", null, true, null, typeof(Renderer), typeof(Collider), typeof(painting)).GetComponent<painting>();
        // materal is a new Material of its own, separate from the Renderer's default one.
        paint.materal = new Material("Painted");
        Obj("Brush", null, true, "brush", typeof(Collider));

        // Task points: the arrow's tagged points are the pick points that the tasks hide.
        string[] pointTags = { "Point", "Point1", "Point2", "Point3", "Point4", "Point5" };
        // PickPoint i sits at (5i + 5, 0, 5), so the point tagged Point3 is at (20, 0, 5).
        for (int i = 0; i < pointTags.Length; i++)
            Obj("PickPoint" + i, null, true, pointTags[i], typeof(PickPointScript)).transform.position = new Vector3(5 * i + 5, 0, 5);
        // The arrow is a child of the player, and its step point starts hidden at (-5, 0, 0).
        ArrowRotator arrow = Add<ArrowRotator>("Arrow", player);
        arrow.FPoint = gm.finishPoint.gameObject;
        arrow.stepPoint = Obj("StepPoint", null, false);
        arrow.stepPoint.transform.position = new Vector3(-5, 0, 0);
        footIndicator feet = Add<footIndicator>("FootIndicator");
        // Each foot stage gets one hidden object.
        feet.footInArray = Many("FootIn", 1);
        feet.footOutArray = Many("FootOut", 1);
        feet.foot3 = Many("FootThree", 1);
        feet.foot4 = Many("FootFour", 1);
        feet.foot5 = Many("FootFive", 1);
        feet.foot6 = Many("FootSix", 1);
        feet.foot7 = Many("FootSeven", 1);
        var checkPoints = Obj("checkPointParent");
        // Only the first checkpoint starts active; the other two and the final point are hidden.
        Obj("CheckPoint0", checkPoints, true, "checkPoint", typeof(Collider));
        Obj("CheckPoint1", checkPoints, false, "checkPoint", typeof(Collider));
        Obj("CheckPoint2", checkPoints, false, "checkPoint", typeof(Collider));
        Obj("FinalPoint", checkPoints, false, "finalPoint", typeof(Collider));

        // Doors, scenery and small parts.
        Obj("Door", null, true, null, typeof(Animator), typeof(Collider), typeof(DoorOpen));
        OpenD turning = Obj("TurningDoorTrigger", null, true, null, typeof(Collider), typeof(OpenD)).GetComponent<OpenD>();
        turning.door = Obj("TurningDoor");
        // The turning door starts at a yaw of 180 degrees.
        turning.door.transform.localEulerAngles = new Vector3(0, 180, 0);
        Obj("DispenserBelt", null, true, null, typeof(Renderer), typeof(Dispanser));
        // The seven pickup points are passed as active, unlike Many's default.
        Add<DestroyPickupPoints>("PickupPoints").pickPOints = Many("PickupPoint", 7, null, true);
        EnvScript env = Add<EnvScript>("EnvScript");
        // The environment starts hidden, and the script also gets the player.
        env.env = Obj("Environment", null, false);
        env.Player = player;
        MissionTextTyping story = Obj("StoryText", null, true, null, typeof(Text), typeof(AudioSource), typeof(MissionTextTyping)).GetComponent<MissionTextTyping>();
        story.story = Texts("Story of level", 26);
        story.typeSound = new AudioClip();
        story.Typesoundsource = story.GetComponent<AudioSource>();
        DialogText dialog = Obj("DialogText", null, true, null, typeof(Text), typeof(DialogText)).GetComponent<DialogText>();
        dialog.text = dialog.GetComponent<Text>();
        // Three numbered sentences, typed at the same 0.05 used in LevelSelection.
        dialog.sentences = Texts("Dialog sentence", 3);
        dialog.typingSpeed = 0.05f;
        Btn("NextSentence", hud, dialog.NextSentence);
        WelcomeMessage welcome = Obj("WelcomeText", null, true, null, typeof(Text), typeof(WelcomeMessage)).GetComponent<WelcomeMessage>();
        welcome.welcomeText = welcome.GetComponent<Text>();
        Add<ImagePanel>("ImagePanel");
    }
}
