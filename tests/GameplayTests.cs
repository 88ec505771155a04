/*
 * Drives levels of the game scene with the Play commands (click, wait, enter, leave, axis, swipe)
 * and asserts what the scene then shows: clocks, meters, panels, stars, prefs, ad and event log
 * lines, footprints, arrow, camera and doors. Most tests enter a level with Level(n), which leaves
 * the intro up, so their first command is usually click TextOK. Waits are often split around a
 * threshold, with the state checked just before and just after it. Several tests write fields of
 * the shared GameManager directly, for example timeCount or giventime, to force a state without
 * playing up to it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Play;

public class GameplayTests
{
    /// <summary>
    /// Read on each access, so it gives the GameManager of whichever scene the last Start or Level
    /// call loaded.
    /// </summary>
    static GameManager Manager => GameManager.Myinstance;

    [Fact]
    public void ALevelStartsAsItsCaseSaysWithTheIntroPausingPlay()
    {
        Level(5);
        Assert.True(Active("LevelObject5"));
        Assert.Equal(new Vector3(50, 0, 0).ToString(), Obj("Player").transform.position.ToString());
        Assert.Equal(new Vector3(50, 0, 20).ToString(), Obj("FinishPoint").transform.position.ToString());
        Assert.True(Active("ToiletSlider"));
        Assert.False(Active("HungerSlider"));
        Assert.True(Obj("FinishPoint").GetComponent<FinishPointScript>().canFinish);
        Assert.True(Active("LevelText5"));
        // The clock still reads 5:20 after three seconds of intro and only counts down once TextOK
        // closes it, as 5:18 two seconds later shows.
        Do("wait 3");
        Assert.Equal("5:20", Text("TimeText"));
        Assert.False(Active("CloudPanel"));
        Do("click TextOK", "wait 2");
        Assert.False(Active("TextPanel"));
        Assert.True(Active("DiaperCloud"));
        Assert.Equal("5:18", Text("TimeText"));
    }

    [Fact]
    public void TheClockRunsOutAndTheFailPanelShowsScoreBestAndTime()
    {
        // Grade 75 is the saved best, which the fail panel shows beside this run's score of 0.
        Level(0, "WHITE", ("Grade", 75));
        // Level 0's clock runs out between 153 and 155 seconds after the intro closes, so the
        // panel is checked on both sides of that point.
        Do("click TextOK", "wait 153");
        Assert.False(Active("FailedPanel"));
        Do("wait 2");
        Assert.True(Active("FailedPanel"));
        Assert.Equal("0:00", Text("FailTime"));
        Assert.Equal("0", Text("YourScore"));
        Assert.Equal("75", Text("BestScore"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void Level25CountsUpAndFailsAtGivenTime()
    {
        Start("WHITE", ("ULockLevel", 3));
        // ULockLevel 3 unlocks survival mode; after 2.1 seconds of loading and 7.1 of play,
        // timeCount reads 9 while giventime holds 3000, the limit it is compared with.
        Do("click SurvivalMode", "wait 2.1", "click TextOK", "wait 7.1");
        Assert.Equal(9, Manager.timeCount);
        Assert.Equal(3000, Manager.giventime);
        // Lowering the limit to 12 brings it close: the fail panel is still absent 1.5 seconds
        // later and up after 2.5.
        Manager.giventime = 12;
        Do("wait 1.5");
        Assert.False(Active("FailedPanel"));
        Do("wait 1");
        Assert.True(Active("FailedPanel"));
        // Survival revive raises giventime by thirty, from 12 to 42, instead of setting timeCount
        // as the timed levels do.
        Do("click Revive");
        Assert.Equal(42, Manager.giventime);
        Assert.False(Active("FailedPanel"));
    }

    [Fact]
    public void AMeterAtItsLimitStopsPlayWithAdviceUntilOkAndPickupsRefill()
    {
        Level(6);
        // HungerSlider empties between 107.9 and 108.1 seconds of play, and the fail panel with
        // its advice then stops time.
        Do("click TextOK", "wait 107.9");
        Assert.False(Active("FailedPanel"));
        Do("wait 0.2");
        Assert.Equal(0f, Value("HungerSlider"));
        Assert.True(Active("FailedPanel"));
        Assert.Contains("请按时吃饭", Text("FillBarText"));
        Assert.Equal(0f, Time.timeScale);
        // OK closes the advice, and eating at the food table hides the food, sets hunger to 0.8
        // and restores timeScale to 1.
        Do("click OK", "enter FoodTable", "click FoodHand", "wait 0.2");
        Assert.False(Active("FillBarPopup"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.8f, Value("HungerSlider"), 3);
        Assert.False(Active("Food"));
        // ToiletSlider reads 0.96 at this point, and clicking Toilet brings it down to 0.12 within
        // half a second without stopping time.
        Assert.Equal(0.96f, Value("ToiletSlider"), 3);
        Do("click Toilet", "wait 0.5");
        Assert.Equal(0.12f, Value("ToiletSlider"), 3);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Manager.hungerfaint);
    }

    [Fact]
    public void CoffeeDrainsAndItsPickupRefillsUpToFull()
    {
        Level(9);
        // Twelve seconds take coffee to 0.88, one hundredth per second if it starts full.
        Do("click TextOK", "wait 12");
        Assert.Equal(0.88f, Value("CoffeeSlider"), 3);
        // The pickup sets the meter to exactly 1 and hides both the cup and the hand offering it.
        Do("enter CoffeeTable", "click CoffeeHand");
        Assert.Equal(1f, Value("CoffeeSlider"));
        Assert.False(Active("CoffeeCup"));
        Assert.False(Active("CoffeeHand"));
    }

    [Fact]
    public void ReachingTheFinishCompletesTheLevel()
    {
        Level(0);
        Do("click TextOK", "enter FinishPoint", "wait 0.1");
        Assert.True(Active("CompletePanel"));
        // ULockLevel becomes 1 though Level saved 0, so finishing level n unlocks n+1; level 1
        // likewise saves 2 in the painting test.
        Assert.Equal(1, Pref("ULockLevel"));
        Assert.True(Active("Star0") && Active("Star1") && Active("Star2"));
        // rate is 1 after level 0 but 0 after level 1, where the rate panel's RateNow later sets
        // it.
        Assert.Equal(1, Pref("rate"));
        Assert.Equal(2, Pref("Win_Ad_Count"));
        Assert.False(Active("Pause"));
    }

    [Fact]
    public void PaintingWithTheBrushCompletesALevelWithoutAFinish()
    {
        Level(1);
        // FinishPoint alone doesn't complete level 1; the brush on the painting does after 2.1
        // seconds, and swaps in the Painted material.
        Do("click TextOK", "enter FinishPoint", "wait 0.1");
        Assert.False(Active("CompletePanel"));
        Do("enter Painting Brush", "wait 2.1");
        Assert.True(Active("CompletePanel"));
        Assert.Equal("Painted", Obj("Painting").GetComponent<Renderer>().sharedMaterial.name);
        Assert.Equal(2, Pref("ULockLevel"));
        Assert.Equal(0, Pref("rate"));
    }

    /// <summary>
    /// 110 seconds left gives three stars and 109 gives two, so 110 is the lowest count with three;
    /// 72 gives one.
    /// </summary>
    [Theory]
    [InlineData(110, 3)]
    [InlineData(109, 2)]
    [InlineData(72, 1)]
    public void StarsGoByTimeLeft(int timeLeft, int stars)
    {
        Level(0);
        Do("click TextOK");
        // Set after the intro closes, so it replaces the seconds left just before the finish is
        // reached.
        Manager.timeCount = timeLeft;
        Do("enter FinishPoint", "wait 0.1");
        int shown = 0;
        // Counts the visible stars among Star0 to Star2 instead of checking which ones show.
        for (int i = 0; i < 3; i++) if (Active("Star" + i)) shown++;
        Assert.Equal(stars, shown);
    }

    [Fact]
    public void PauseAndResume()
    {
        Level(0);
        Do("click TextOK", "click Pause");
        Assert.True(Active("PausedPanel"));
        Assert.Equal(0f, Time.timeScale);
        // Pause also disables the TouchObject component, and Resume enables it again along with
        // timeScale 1.
        Assert.False(Obj("TouchObject").GetComponent<TouchObject>().enabled);
        Do("click Resume");
        Assert.False(Active("PausedPanel"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Obj("TouchObject").GetComponent<TouchObject>().enabled);
    }

    /// <summary>
    /// Leaves one second on the clock and waits 1.5 so the timed fail panel appears; every caller
    /// closes the intro first.
    /// </summary>
    static void FailByTime()
    {
        Manager.timeCount = 1;
        Do("wait 1.5");
        Assert.True(Active("FailedPanel"));
    }

    [Fact]
    public void ReviveWithoutAdsAddsThirtySecondsAndIsOfferedOnce()
    {
        Level(0);
        Do("click TextOK");
        FailByTime();
        Do("click Revive");
        Assert.False(Active("FailedPanel"));
        // Without ads, Revive sets timeCount to 30 at once, restarts time and logs the revive
        // event once.
        Assert.Equal(30, Manager.timeCount);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, Count("[android] CallUmengEvent levelRevive"));
        // A second failure in the same level no longer offers the Revive button.
        FailByTime();
        Assert.False(Active("Revive"));
    }

    [Fact]
    public void ReviveWithAdsWaitsForTheRewardedVideoAndEasesTheMeters()
    {
        Level(3, "AD");
        Do("click TextOK", "wait 108.1");
        Assert.True(Active("FailedPanel"));
        Do("click Revive");
        // Under AD, Revive logs a rewarded video call and resets the meters: hunger, empty after
        // 108.1 seconds, reads 1 again.
        Assert.Equal(1, Count("[android] CallVideoRewardAd"));
        Assert.Equal(1f, Value("HungerSlider"));
        Assert.False(Active("FailedPanel"));
        Assert.Equal(1, Count("[android] CallUmengEvent levelRevive"));
    }

    [Fact]
    public void SpeedBuffDoublesWalkingForTwentySeconds()
    {
        Level(0);
        // FreeSpeed grants the buff without a video, closes the speed panel and logs the freeBuff
        // event.
        Do("click TextOK", "click ShowSpeed", "click FreeSpeed");
        Assert.False(Active("SpeedPanel"));
        Assert.Equal(1, Count("[android] CallUmengEvent freeBuff"));
        // Holding Vertical at 1 for one buffed second reaches z 16; after 20.5 seconds the buff is
        // over, so the next second adds 8, half that distance.
        Do("axis Vertical 1", "wait 1");
        Assert.Equal(16f, Obj("Player").transform.position.z, 1);
        Do("wait 19.5");
        float z = Obj("Player").transform.position.z;
        Do("wait 1");
        Assert.Equal(z + 8f, Obj("Player").transform.position.z, 1);
    }

    [Fact]
    public void SpeedBuffWithoutAdsIsGrantedAtOnceAndWithAdsAfterTheVideo()
    {
        Level(0);
        // Under WHITE the video icon stays hidden and Speed sets BuffTime to 20 with no video
        // call; under AD the icon shows and the buff comes with the rewarded video call.
        Do("click TextOK", "click ShowSpeed", "wait 0.1");
        Assert.False(Active("SpeedVideoIcon"));
        Do("click Speed");
        Assert.Equal(20f, RigidbodyFirstPersonController.instance.movementSettings.BuffTime, 1);
        Assert.Equal(0, Count("[android] CallVideoRewardAd"));
        Level(0, "AD");
        Do("click TextOK", "click ShowSpeed", "wait 0.1");
        Assert.True(Active("SpeedVideoIcon"));
        Do("click Speed");
        Assert.Equal(1, Count("[android] CallVideoRewardAd"));
        Assert.Equal(1, Count("[android] CallUmengEvent levelBuff"));
        Assert.False(Active("SpeedPanel"));
        Assert.True(RigidbodyFirstPersonController.instance.movementSettings.BuffTime > 19f);
    }

    [Fact]
    public void NextRestartFailedRestartAndHomeLoadTheirScenesAndKeepTheirCounters()
    {
        Level(0, "AD");
        // Next saves Level 1 and shows loading; 2.1 seconds later the same GamePlay 3 scene holds
        // level 1, whose clock starts at 3:00.
        Do("click TextOK", "enter FinishPoint", "wait 0.1", "click Next");
        Assert.Equal(1, Pref("Level"));
        Assert.Equal(2, Pref("Next_Ad_Count"));
        Assert.True(Active("LoadingPanel"));
        Do("wait 2.1");
        Assert.Equal("GamePlay 3", Engine.sceneName);
        Assert.Equal("3:00", Text("TimeText"));
        Do("click TextOK");
        FailByTime();
        // FailedRestart reloads the level with its clock back at 3:00 and takes both the restart
        // and lose counters to 2.
        Do("click FailedRestart");
        Assert.Equal(2, Pref("Restart_Ad_Count"));
        Assert.Equal(2, Pref("Lose_Ad_Count"));
        Assert.Equal("3:00", Text("TimeText"));
        Do("click TextOK", "click Pause", "click Home");
        Assert.Equal("Menu", Engine.sceneName);
        Assert.Equal(2, Pref("Home_Ad_Count"));
        // From level 25 the Home path reaches survival mode; giventime 0 fails the run at once,
        // and FailedRestart then reloads SurvivalMode instead of GamePlay 3.
        Level(25);
        Do("click TextOK", "click Pause", "click Home", "click SurvivalMode", "wait 2.1", "click TextOK");
        Manager.giventime = 0;
        Do("wait 0.1", "click FailedRestart");
        Assert.Equal("SurvivalMode", Engine.sceneName);
    }

    [Fact]
    public void AdCountersCycleTwoOneZero()
    {
        Level(0);
        // Home_Ad_Count goes 2, 1, 0 and back to 2 over four trips home.
        int[] expected = { 2, 1, 0, 2 };
        foreach (int count in expected)
        {
            Do("click TextOK", "click Pause", "click Home");
            Assert.Equal(count, Pref("Home_Ad_Count"));
            // Play then play re-enters the saved level, and 2.1 seconds lets loading finish before
            // the next TextOK.
            Do("click Play", "click play", "wait 2.1");
        }
    }

    [Fact]
    public void RateNowRateLaterPanelhidePictureAndInstructionButtons()
    {
        Level(0);
        // InterPanel is up on entry; Panelhide closes it with Conversation, and OFFPanel closes
        // the instruction panel with time left at 1.
        Assert.True(Active("InterPanel"));
        Do("click Panelhide");
        Assert.False(Active("InterPanel"));
        Assert.False(Active("Conversation"));
        Do("click OFFPanel");
        Assert.False(Active("InstructionPanel"));
        Assert.Equal(1f, Time.timeScale);
        Do("click PictureBtn");
        // PictureBtn is checked only through the Image Pressed log line.
        Assert.Contains("Image Pressed", Log);
        // RateLater closes the rate panel without saving rate; in level 1 RateNow closes it and
        // takes rate from 0 to 1.
        Do("enter FinishPoint", "wait 0.1", "click RateLater");
        Assert.False(Active("RateUsPanel"));
        Level(1);
        Do("click TextOK", "enter Painting Brush", "wait 2.1");
        Assert.Equal(0, Pref("rate"));
        Do("click RateNow");
        Assert.False(Active("RateUsPanel"));
        Assert.Equal(1, Pref("rate"));
    }

    [Fact]
    public void EachCollectedItemGivesTwentyFiveGradePointsAndTheBestIsKept()
    {
        // Grade 30 is the saved best; the diaper pickup gives 25, saved as YourScore while Grade
        // stays 30 because 25 is lower.
        Level(4, "WHITE", ("Grade", 30));
        Do("click TextOK", "enter DiaperPickup");
        Assert.Equal("25", Text("GradeText"));
        Assert.Equal(25, Pref("YourScore"));
        Assert.Equal(30, Pref("Grade"));
        // The coffee pickup leaves the shown grade at 25, while the food pickup in a fresh level 3
        // shows 25.
        Do("enter CoffeeTable", "click CoffeeHand");
        Assert.Equal("25", Text("GradeText"));
        Level(3);
        Do("click TextOK", "enter FoodTable", "click FoodHand", "wait 0.2");
        Assert.Equal("25", Text("GradeText"));
    }

    [Fact]
    public void WashFeedAndDiaperSequencesHoldTheMotherAndReportTheirSteps()
    {
        Level(4);
        // Washing holds the mother: the controller is off while the Wash animation, water, splash
        // and wait panel show, and footprints move to the out stage.
        Do("click TextOK", "enter Tap DirtyFeeder");
        var body = Obj("Player").GetComponent<RigidbodyFirstPersonController>();
        Assert.Equal("Wash", Obj("Player").GetComponent<Animator>().state);
        Assert.False(body.enabled);
        Assert.True(Active("HeldWater") && Active("WaterSplash") && Active("CookingWaitPanel"));
        Assert.False(Active("PickPoint0"));
        Assert.True(footIndicator.FootOutBool);
        // After the three-second wash the controller is back and the dirty feeder is replaced by
        // the clean one.
        Do("wait 3.1");
        Assert.True(body.enabled);
        Assert.False(Active("DirtyFeeder"));
        Assert.True(Active("CleanFeeder"));
        // The milk step swaps the clean feeder for the open one, holds the mother three seconds,
        // hides PickPoint1 and clears FootOutBool.
        Do("wait 1", "enter MilkDispenser CleanFeeder");
        Assert.False(body.enabled);
        Assert.False(Active("CleanFeeder"));
        Assert.True(Active("OpenFeeder"));
        Do("wait 3.1");
        Assert.True(body.enabled);
        Assert.False(Active("PickPoint1"));
        Assert.False(footIndicator.FootOutBool);
        // Two seconds after filling the clean feeder is back and the wait panel closes.
        Do("wait 2");
        Assert.True(Active("CleanFeeder"));
        Assert.False(Active("CookingWaitPanel"));
        // Picking up the diaper hides the floor one, shows the held one and fires the pickup
        // trigger.
        Do("enter DiaperPickup");
        Assert.False(Active("Diaper"));
        Assert.True(Active("HeldDiaper"));
        Assert.Equal("pickup", Obj("Player").GetComponent<Animator>().lastTrigger);
    }

    [Fact]
    public void FootprintsAdvanceWithEachReportedStep()
    {
        // Level 20 starts on the in stage; washing switches to FootOut0 and filling to FootThree0,
        // each hiding the stage before it.
        Level(20);
        Assert.True(Active("FootIn0"));
        Do("click TextOK", "enter Tap DirtyFeeder", "wait 0.1");
        Assert.True(Active("FootOut0"));
        Assert.False(Active("FootIn0"));
        Do("wait 4", "enter MilkDispenser CleanFeeder", "wait 3.1");
        Assert.True(Active("FootThree0"));
        Assert.False(Active("FootOut0"));
    }

    /// <summary>
    /// Calls PlayerController.next directly, as a step report without doing the task, then checks
    /// that the named footprint set shows; stage only labels a failure.
    /// </summary>
    static void Step(int stage, string shown)
    {
        Obj("Player").GetComponent<PlayerController>().next();
        Do("wait 0.1");
        Assert.True(Active(shown), "stage " + stage);
    }

    [Fact]
    public void FootprintStagesFollowTheFlagAndStopWhereTheLevelEnds()
    {
        // In level 18 five reports run from FootOut0 to FootSix0, each hiding the previous stage,
        // and a sixth keeps FootSix0 without reaching FootSeven0.
        Level(18);
        string[] sets = { "FootOut0", "FootThree0", "FootFour0", "FootFive0", "FootSix0" };
        for (int i = 0; i < sets.Length; i++) Step(i, sets[i]);
        Assert.False(Active("FootFive0"));
        Step(5, "FootSix0");
        Assert.False(Active("FootSeven0"));
        // Level 13 stops sooner: its one report shows FootOut0, hides FootIn0 and leaves
        // FootOutBool false.
        Level(13);
        Step(0, "FootOut0");
        Assert.False(footIndicator.FootOutBool);
        Assert.False(Active("FootIn0"));
    }

    [Fact]
    public void CheckpointsShowInfoTheNextPointAndTheFinalMessage()
    {
        Level(0);
        // Entering a checkpoint shows the info image and text, hides that point and shows the
        // next; the image hides again within 2.1 seconds.
        Do("click TextOK", "enter CheckPoint0");
        Assert.True(Active("InfoImage"));
        Assert.Equal("去下一个任务点", Text("InfoText"));
        Assert.False(Active("CheckPoint0"));
        Assert.True(Active("CheckPoint1"));
        Do("wait 2.1");
        Assert.False(Active("InfoImage"));
        Do("enter CheckPoint1", "enter CheckPoint2");
        // After the third checkpoint FinalPoint appears, and entering it switches the info text to
        // the final message.
        Assert.True(Active("FinalPoint"));
        Do("enter FinalPoint");
        Assert.Equal("很好，你做到了。", Text("InfoText"));
    }

    /// <summary>The arrow stands where the mother stands and heads from her at the target.</summary>
    static void AssertArrowPointsFromTheMotherAt(string target)
    {
        // Heading is Atan2(x, z) in degrees shifted into 0 to 360 to match eulerAngles.y; a target
        // along +x, d = (1, 0, 0), gives 90.
        Vector3 d = Obj(target).transform.position - Obj("Player").transform.position;
        double heading = (System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI + 360) % 360;
        Assert.Equal(Obj("Player").transform.position.ToString(), Obj("Arrow").transform.position.ToString());
        Assert.Equal(heading, Obj("Arrow").transform.eulerAngles.y, 1);
    }

    [Fact]
    public void TheArrowGoesWithTheMotherAndPointsAtTheFirstActivePointThenAtTheGoal()
    {
        // Level 17 points at PickPoint0 first and, after the wash, milk and pacifier steps, at
        // FinishPoint; level 1 points at StepPoint.
        Level(17);
        Do("click TextOK", "wait 0.1");
        AssertArrowPointsFromTheMotherAt("PickPoint0");
        Do("enter Tap DirtyFeeder", "wait 4", "enter MilkDispenser CleanFeeder", "wait 4", "enter Tap DirtyPacifier", "wait 4");
        AssertArrowPointsFromTheMotherAt("FinishPoint");
        Level(1);
        Do("click TextOK", "wait 0.1");
        AssertArrowPointsFromTheMotherAt("StepPoint");
    }

    [Fact]
    public void TheCameraFollowsTheMotherAndTurnsOnSwipesAndTheLookCameraOnItsAxes()
    {
        Level(0);
        // After three seconds the camera sits at z -10; a right swipe turns its yaw to 90 and
        // moves it to x -10, so its offset turns with it.
        Do("click TextOK", "wait 3");
        Transform camera = Obj("MainCamera").transform;
        Assert.Equal(-10f, camera.position.z, 1);
        Do("swipe right", "wait 3");
        Assert.Equal(90f, camera.eulerAngles.y, 0);
        Assert.Equal(-10f, camera.position.x, 1);
        // After up and left swipes the yaw is back to 0 mod 360.
        Do("swipe up", "swipe left", "wait 3");
        Assert.Equal(0f, camera.eulerAngles.y % 360, 0);
        // A second finger swipes left while the first rests on the screen.
        Input.QueueTouches(
            new[] { new Touch { fingerId = 0, phase = TouchPhase.Began } },
            new[] { new Touch { fingerId = 0, phase = TouchPhase.Stationary }, new Touch { fingerId = 1, phase = TouchPhase.Began } },
            new[] { new Touch { fingerId = 0, phase = TouchPhase.Stationary }, new Touch { fingerId = 1, position = new Vector2(-200, 0), phase = TouchPhase.Moved } });
        // The second finger's leftward move turns the yaw a further quarter, to 270, though the
        // first finger never lifted.
        Do("wait 3");
        Assert.Equal(270f, camera.eulerAngles.y, 0);
        // Mouse X held at 1 for one second turns LookCamera to a yaw of 40.
        Do("axis Mouse X 1", "wait 1");
        Assert.Equal(40f, Obj("LookCamera").transform.eulerAngles.y, 1);
    }

    [Fact]
    public void DoorsOpenAndClose()
    {
        Level(0);
        // The plain door fires open and close triggers on enter and leave.
        Do("click TextOK", "enter Door");
        Assert.Equal("open", Obj("Door").GetComponent<Animator>().lastTrigger);
        Do("leave Door");
        Assert.Equal("close", Obj("Door").GetComponent<Animator>().lastTrigger);
        // The turning door still reads 180 after 0.3 seconds, reaches 270 by 1.5, and returns to
        // 180 within 1.5 seconds of leaving.
        Do("enter TurningDoorTrigger", "wait 0.3");
        Assert.Equal(180f, Obj("TurningDoor").transform.localEulerAngles.y, 1);
        Do("wait 1.2");
        Assert.Equal(270f, Obj("TurningDoor").transform.localEulerAngles.y, 1);
        Do("leave TurningDoorTrigger", "wait 1.5");
        Assert.Equal(180f, Obj("TurningDoor").transform.localEulerAngles.y, 1);
    }

    [Fact]
    public void SmallPartsDoTheirOneThing()
    {
        // Level 19 hides pickup points 4 and 6 and shows 5, while level 18 hides point 0, so each
        // level sets its own points.
        Level(19);
        Assert.False(Active("PickupPoint4"));
        Assert.False(Active("PickupPoint6"));
        Assert.True(Active("PickupPoint5"));
        Assert.True(Active("Environment"));
        Assert.Equal("Here we Welcome", Text("WelcomeText"));
        Do("click TextOK", "wait 4");
        Assert.Equal("Story of level 19", Text("StoryText"));
        // The story text's audio source counts 17 plays after four seconds.
        Assert.Equal(17, Obj("StoryText").GetComponent<AudioSource>().plays);
        Material belt = Obj("DispenserBelt").GetComponent<Renderer>().material;
        // The belt's texture x offset equals half of Time.time, so it scrolls 0.5 per second.
        Assert.Equal(Time.time * 0.5f, belt.GetTextureOffset("_MainTex").x, 3);
        // Two NextSentence clicks and a wait show sentence 2, and a third click leaves the dialog
        // text empty.
        Do("click NextSentence", "click NextSentence", "wait 1");
        Assert.Equal("Dialog sentence 2", Text("DialogText"));
        Do("click NextSentence", "wait 1");
        Assert.Equal("", Text("DialogText"));
        Level(18);
        Assert.False(Active("PickupPoint0"));
    }
}
