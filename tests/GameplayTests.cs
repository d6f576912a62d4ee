/*
 * Drives the gameplay scene as a player would, through the Play helpers: Enter reaches it from the
 * menu, Start also waits out the seven-second typed intro, Complete crosses a level's three
 * checkpoints, and Run feeds script lines such as clicks, waits, triggers and collisions. Each
 * test then checks active objects, texts, sliders, Time.timeScale, PlayerPrefs and counted or
 * trailing log lines for ads and sounds. Many waits sit just either side of a game timer, so a
 * pair of asserts pins when something happens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Play
{
    /// <summary>
    /// Matched against whole log lines by Count and AssertLogEnds; pause and level complete both
    /// log this one line.
    /// </summary>
    const string CompleteOrPauseAd = "ad shown: full-screen level-complete-or-pause";

    [Fact]
    public void FreeModeKeepsOnlyBackgroundSoundAndHasNoRules()
    {
        Enter("Free");
        Assert.False(Active("TextPanel"));
        Assert.True(Active("BgSound"));
        Assert.False(Active("TypeWriterSound"));
        Assert.False(Active("TimeImg"));
        Assert.False(Active("CheckpointImg"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, Count("ad hidden: native Center"));
        Assert.Equal(1, Count("ad shown: banner TopRight"));
        // No checkpoints and a last stop: neither ends a free drive.
        GamePlay.stoplast = true;
        // Eleven seconds exceeds the roughly ten a challenge level needs after its last stop to
        // show the complete panel (5.1 + 4.7 + 0.2 in the stop test), so the panel would be up if
        // a free drive obeyed stops.
        Run("wait 11");
        Assert.False(Active("CompletePanel"));
        Assert.False(Active("FailPanel"));
    }

    [Fact]
    public void IntroTypesTheCheckpointTextThenStartsTheLevelAndTheTimer()
    {
        Enter("Checkpoint", 2);
        // One second after entering, ten characters of the intro are typed and the loading bar has
        // passed 40.
        Run("wait 1");
        Assert.Equal("Drive thro", Text("IntroText"));
        Assert.True(Active("TypeWriterSound"));
        Assert.True(Obj("LoadingBar2").GetComponent<Slider>().value > 40);
        // Seven seconds after entering, the intro is typed out and the level has begun, which is
        // the wait Start uses.
        Run("wait 6");
        Assert.Equal("Drive through every checkpoint in time.", Text("IntroText"));
        Assert.False(Active("TextPanel"));
        Assert.True(Active("BgSound"));
        Assert.False(Active("TypeWriterSound"));
        Assert.True(Active("Level2"));
        Assert.Equal(Obj("Spawn2").transform.position, Obj("Bus").transform.position);
        Assert.Equal(Obj("Spawn2").transform.rotation, Obj("Bus").transform.rotation);
        Assert.True(Active("TimeImg"));
        Assert.True(Active("Hand"));
        Run("wait 3");
        Assert.False(Active("Hand"));
    }

    [Fact]
    public void AChallengeLevelAfterCheckpointOnesUsesTheLevelAndSpawnTenOn()
    {
        // Challenge level 2 comes after the checkpoint levels, so it uses Level12 and Spawn12, ten
        // on from its number; its timer starts full at 129.
        Start("Challenging", 2);
        Assert.Equal("Pick up the passengers at every stop.", Text("IntroText"));
        Assert.True(Active("Level12"));
        Assert.False(Active("Level2"));
        Assert.Equal(Obj("Spawn12").transform.position, Obj("Bus").transform.position);
        Assert.False(Active("CheckpointImg"));
        Assert.Equal("129", Text("Time"));
    }

    [Fact]
    public void ACheckpointLevelAfterAChallengeShowsTheCheckpointText()
    {
        Start("Challenging", 1);
        // Going back to the menu and starting a checkpoint level shows the checkpoint text, so the
        // intro is chosen anew rather than kept.
        Run("click Pause", "click Menu", "wait 0.1");
        Start("Checkpoint", 1);
        Assert.Equal("Drive through every checkpoint in time.", Text("IntroText"));
    }

    [Fact]
    public void TimerCountsTheLevelsTimeFreezesWhenPausedAndFailsAtZero()
    {
        Start("Checkpoint", 3);
        // Level 3 starts at 94; a five-second pause leaves it there, and after 93 running seconds
        // one is left, so the fail panel is not up yet.
        Assert.Equal("94", Text("Time"));
        Run("click Pause", "wait 5");
        Assert.Equal("94", Text("Time"));
        Run("click Resume", "wait 93");
        Assert.False(Active("FailPanel"));
        // The last second runs out: the time reads 00, the fail panel opens, time stops and the
        // fail ad is logged once.
        Run("wait 1");
        Assert.Equal("00", Text("Time"));
        Assert.True(Active("FailPanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count("ad shown: full-screen level-fail"));
    }

    [Fact]
    public void CheckpointsCountDownLightTheNextAndCompleteAtZero()
    {
        Start("Checkpoint", 1);
        // Only the next checkpoint is white and later ones black; reaching one hides it, counts
        // down, lights the next and plays the bus sound.
        Assert.Equal("3", Text("Checkpoints"));
        Assert.Equal(Color.white, Obj("Check1_1").GetComponent<Renderer>().material.color);
        Assert.Equal(Color.black, Obj("Check1_2").GetComponent<Renderer>().material.color);
        Run("trigger Bus Check1_1");
        Assert.False(Active("Check1_1"));
        Assert.Equal("2", Text("Checkpoints"));
        Assert.Equal(Color.white, Obj("Check1_2").GetComponent<Renderer>().material.color);
        Assert.Equal(Color.black, Obj("Check1_3").GetComponent<Renderer>().material.color);
        Assert.Equal(1, Count("sound: Bus"));
        // The complete panel comes between 0.9 and 1.1 seconds after the last checkpoint, which is
        // why Complete waits 1.1.
        Run("trigger Bus Check1_2", "trigger Bus Check1_3", "wait 0.9");
        Assert.Equal("0", Text("Checkpoints"));
        Assert.False(Active("CompletePanel"));
        Run("wait 0.2");
        Assert.True(Active("CompletePanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AtEachStopTheBusHaltsAndPassengersBoardOrGetOffThenTheLevelCompletes()
    {
        Start("Challenging", 1);
        // Reaching the stop zeroes the speed slider; within five seconds the bus sits on the stop
        // point, the stop camera replaces the main one and the door is open.
        Run("trigger Bus Stop");
        Assert.Equal(0, Obj("Speed").GetComponent<Slider>().value);
        Run("wait 5");
        Assert.True(Vector3.Distance(Obj("Bus").transform.position, Obj("StopPoint2_1").transform.position) < 0.1f);
        Assert.False(Active("MainCamera"));
        Assert.True(Active("TempCamera"));
        Assert.Equal("door=True", Obj("Bus").GetComponent<Animator>().ToString());
        // After 2.5 more seconds the passenger is parented to the bus; climbing plays climb, and
        // 1.1 seconds on the passenger is hidden at Aisle3.
        Run("wait 2.5");
        Assert.Equal(Obj("Bus").transform, Obj("Passenger2_1").transform.parent);
        Run("trigger Passenger2_1 StepUp", "wait 0.5");
        Assert.Equal("climb", Obj("Passenger2_1").GetComponent<Animation>().clip);
        Run("wait 1.1");
        Assert.False(Active("Passenger2_1"));
        Assert.True(Vector3.Distance(Obj("Passenger2_1").transform.position, Obj("Aisle3").transform.position) < 0.1f);
        Run("wait 12");
        Assert.True(Active("MainCamera"));
        Assert.Equal("door=False", Obj("Bus").GetComponent<Animator>().ToString());
        // At the last stop the second passenger climbs down after 5.1 seconds, walks with Move
        // disabled 4.7 seconds after StepDown, and the panel follows 0.2 seconds later.
        Run("trigger Bus Stoplast", "wait 5.1");
        Assert.Equal("climbdown", Obj("Passenger2_2").GetComponent<Animation>().clip);
        Run("trigger Passenger2_2 StepDown", "wait 4.7");
        Assert.Equal("walk", Obj("Passenger2_2").GetComponent<Animation>().clip);
        Assert.False(Obj("Passenger2_2").GetComponent<Move>().enabled);
        Assert.False(Active("CompletePanel"));
        Run("wait 0.2");
        Assert.True(Active("CompletePanel"));
        Assert.False(Active("FailPanel"));
    }

    [Fact]
    public void ALaterStopReachedBeforeTheFirstFailsTheLevel()
    {
        Start("Challenging", 3);
        // Stops must come in order: Stop2 before Stop fails at once.
        Run("trigger Bus Stop2");
        Assert.True(Active("FailPanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LevelSevenAlsoNeedsStop3()
    {
        Start("Challenging", 7);
        // With Stop3 skipped the level stays incomplete eleven seconds after the last stop;
        // reaching Stop3 completes it within 10.1.
        Run("trigger Bus Stop", "trigger Bus Stop2", "trigger Bus Stoplast", "wait 11");
        Assert.False(Active("CompletePanel"));
        Run("trigger Bus Stop3", "wait 10.1");
        Assert.True(Active("CompletePanel"));
    }

    [Fact]
    public void AnObstacleOrWaterFailsTheLevelWithTheFailAd()
    {
        Enter("Free");
        // An obstacle fails even a free drive; Restart clears the panel and water then fails it
        // too.
        Run("collide Bus Obstacle");
        Assert.True(Active("FailPanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count("ad shown: full-screen level-fail"));
        Run("click Restart", "wait 0.1");
        Assert.False(Active("FailPanel"));
        Run("collide Bus Water");
        Assert.True(Active("FailPanel"));
    }

    [Fact]
    public void LevelCompleteSavesTheModesProgressWithItsAd()
    {
        Start("Checkpoint", 1);
        // Finishing checkpoint level 1 saves 2 under the checkpoint key and leaves the challenge
        // key at 0.
        Complete(1);
        Assert.Equal(2, PlayerPrefs.GetInt("levels1"));
        Assert.Equal(0, PlayerPrefs.GetInt("levels2"));
        Assert.Equal(1, Count(CompleteOrPauseAd));
    }

    [Fact]
    public void LevelCompleteNeverLowersTheSavedLevel()
    {
        // The saved 5 survives: Enter keeps max(1, 5) = 5, and finishing level 1 would save only
        // 2.
        Save("levels1", 5);
        Start("Checkpoint", 1);
        Complete(1);
        Assert.Equal(5, PlayerPrefs.GetInt("levels1"));
    }

    [Fact]
    public void PauseFreezesTimeAndAudioAndSwapsTheBannerForCornerAds()
    {
        Enter("Free");
        // Pausing logs the click sound, swaps the banner for the two corner natives and shows the
        // full-screen ad, in that order; Resume reverses the ads without a full-screen one.
        Run("click Pause");
        Assert.True(Active("PausePanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        AssertLogEnds("sound: GamePlay", "ad hidden: banner TopRight", "ad shown: native TopRight", "ad shown: native BottomRight", CompleteOrPauseAd);
        Run("click Resume");
        Assert.False(Active("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        AssertLogEnds("sound: GamePlay", "ad shown: banner TopRight", "ad hidden: native TopRight", "ad hidden: native BottomRight");
    }

    [Fact]
    public void ALoadedSceneHasRunStartBeforeTheNextTap()
    {
        Enter("Free");
        // Time stays frozen, so nothing from the restarted scene's start set it back to 1 after
        // that second Pause click.
        Run("click Pause", "click Restart", "click Pause", "wait 1");
        Assert.Equal(0, Time.timeScale);
        // The menu's start shows its native ads; a hide as the last native line means it ran
        // before the Play click hid them.
        Run("click Menu", "click Play");
        Assert.Equal("ad hidden: native BottomRight", Log.ToString().Split('\n').Last(l => l.Contains("native")).TrimEnd());
    }

    [Fact]
    public void NextPlaysTheFollowingLevelRestartReplaysItMenuGoesBack()
    {
        Start("Checkpoint", 1);
        Complete(1);
        // Restart replays level 2 from its intro with its first checkpoint back and the count
        // reset; Menu returns to scene 0 with time running.
        Run("click Next", "wait 7.1");
        Assert.Equal(2, MainMenu.levelNo);
        Assert.True(Active("Level2"));
        Assert.Equal(1, Time.timeScale);
        Run("trigger Bus Check2_1", "click Pause", "click Restart", "wait 0.1");
        Assert.True(Active("TextPanel"));
        Assert.Equal(1, Time.timeScale);
        Run("wait 7");
        Assert.True(Active("Check2_1"));
        Assert.Equal("3", Text("Checkpoints"));
        Run("click Pause", "click Menu", "wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ReturningToTheMenuShowsOneFullScreenAd()
    {
        Assert.Equal(0, Count(CompleteOrPauseAd));
        Enter("Free");
        // Starting from 0 in this fresh log, pause and the return to the menu each log the ad once
        // and hide the banner once.
        Run("click Pause", "click Menu");
        Assert.False(Loading1.isAds);
        Assert.Equal(2, Count(CompleteOrPauseAd));
        Assert.Equal(2, Count("ad hidden: banner TopRight"));
    }

    [Fact]
    public void SteeringButtonsPlayTheBusClips()
    {
        Enter("Free");
        Assert.Equal("Sitting", Obj("Bus").GetComponent<Animation>().clip);
        // Pressing a steering button plays its clip and releasing it plays Idle; the bus starts on
        // Sitting.
        Run("down LeftTurn");
        Assert.Equal("LeftTurn", Obj("Bus").GetComponent<Animation>().clip);
        Run("up LeftTurn");
        Assert.Equal("Idle", Obj("Bus").GetComponent<Animation>().clip);
        Run("down RightBack");
        Assert.Equal("RightBack", Obj("Bus").GetComponent<Animation>().clip);
    }

    [Fact]
    public void WaterSplashesWhileTheBusTouchesIt()
    {
        Enter("Free");
        Assert.False(Active("Splash"));
        Run("stay Bus Water");
        Assert.True(Active("Splash"));
        Run("exit Bus Water");
        Assert.False(Active("Splash"));
    }

    [Fact]
    public void SceneryAndCheckpointsSpinEveryFrame()
    {
        Start("Checkpoint", 1);
        Vector3 fan = Obj("Fan").transform.rotation.eulerAngles, car = Obj("Car").transform.rotation.eulerAngles;
        Vector3 check = Obj("Check1_1").transform.rotation.eulerAngles;
        // In 0.05 seconds the fan's y turns by 90, wrapped as Quaternion.Euler does, and the car's
        // y and the checkpoint's z by 3; the car check assumes its y starts below 357.
        Run("wait 0.05");
        Assert.Equal((fan.y + 90) % 360, Obj("Fan").transform.rotation.eulerAngles.y);
        Assert.Equal(car.y + 3, Obj("Car").transform.rotation.eulerAngles.y);
        Assert.Equal(check.z + 3, Obj("Check1_1").transform.rotation.eulerAngles.z);
    }
}
