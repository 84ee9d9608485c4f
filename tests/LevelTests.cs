/*
 * Drives the game through LevelRun one input line at a time and checks the text each frame prints:
 * the State line, the stub GUI's list of drawn items, load requests and saved preferences. Each
 * test builds a new LevelRun, either directly or through Play, which feeds its lines in order to
 * one run and returns one output per line. Static fields of dumperscript outlive any LevelRun, so
 * the constructor resets them before every test. Expected strings follow LevelRun.State's format
 * and the stub GUI's "name x,y,width,height" entries.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, as Unity scripts do, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    /// <summary>
    /// The accelerator as drawn at rest; AcceleratorPressed is the rect drawn while a finger holds
    /// it, 15 pixels lower and 14 shorter.
    /// </summary>
    const string Accelerator = "accelerator 720,335,60,139";
    const string AcceleratorPressed = "accelerator 720,350,60,125";

    // Each test is a new run of the game, so its static fields start as a new process has them.
    public LevelTests()
    {
        // Only public static fields are reset: value types to their default (0, false, the first
        // enum member) and references to null.
        foreach (FieldInfo field in typeof(dumperscript).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }

        // Three fields are then set to true, the values these tests start from.
        dumperscript.isParkingGear = true;
        dumperscript.crashed = true;
        dumperscript.cemratuch = true;
    }

    static string[] Play(params string[] lines)
    {
        LevelRun run = new LevelRun();
        // Select is lazy, but ToArray runs the frames in order on the one run.
        return lines.Select(run.Frame).ToArray();
    }

    [Fact]
    public void LevelStartsWithItsControlsSoundAndCountdown()
    {
        LevelRun run = new LevelRun();
        string frame = run.Frame("");

        // The first frame draws, in this order: accelerator, gear toggle, brake, pause, camera,
        // then the countdown box.
        Assert.Contains("gui: " + Accelerator + " parking 660,180,130,130 brake 610,405,111,69 pause 10,9,90,90 camera 730,9,60,59 \"Time : ", frame);
        Assert.Contains("lights off/off", frame);
        AudioSource engine = run.truck.GetComponent<AudioSource>();
        Assert.Equal("startsound", engine.oneShot.name);
        Assert.Equal("EngineIdle", engine.clip.name);
    }

    [Fact]
    public void AcceleratorDrivesForwardAndInReverse()
    {
        // Touch y is in GUI pixels, so (750, 400) lies in the accelerator. The empty line lifts
        // the finger. (720, 240) lands on the gear toggle at 660,180,130,130, which flips the gear
        // and draws "reverse". The accelerator then gives -10 torque, and lifting the finger again
        // gives 0.
        string[] frames = Play("touch 1 750 400", "touch 1 750 400", "", "touch 2 720 240", "touch 1 750 400", "touch 1 750 400", "", "");

        Assert.Contains(AcceleratorPressed, frames[0]);
        Assert.Contains("torque 10/10", frames[1]);
        Assert.Contains("reverse 660,180,130,130", frames[3]);
        Assert.Contains("torque -10/-10", frames[5]);
        Assert.Contains("torque 0/0", frames[7]);
        Assert.Contains(Accelerator, frames[7]);
    }

    [Theory]
    [InlineData("touch 1 650 440")]
    [InlineData("key space")]
    public void BrakeHoldsAllFourWheelsAndLightsTheBrakeLights(string brake)
    {
        // (650, 440) lies in the brake rect 610,405,111,69. Either way of braking is held for two
        // frames and released by two empty ones.
        string[] frames = Play(brake, brake, "", "");

        Assert.Contains("brakes 20/20/20/20 steer 0 lights on/on", frames[1]);
        Assert.Contains("brakes 0/0/0/0 steer 0 lights off/off", frames[3]);
    }

    [Fact]
    public void FingerOnTheLeftHalfSteers()
    {
        // On the 800-wide screen, x 100 gives xAxis = 100 / 200 - 1 = -0.5, which shows as steer
        // -5.
        string[] frames = Play("touch 1 100 300", "touch 1 100 300", "", "");

        Assert.Contains("steer -5 ", frames[1]);
        Assert.Contains("steer 0 ", frames[3]);
    }

    [Fact]
    public void GearsFollowWheelRpmAndEnginePitchFollowsTheEngine()
    {
        string[] frames = Play("rpm 20", "rpm 100", "rpm 100", "rpm 30");

        Assert.Contains("gear 0 torque 0/0 brakes 0/0/0/0 steer 0 lights off/off pitch 1.33 ", frames[0]);
        Assert.Contains("gear 2 torque 0/0 brakes 0/0/0/0 steer 0 lights off/off pitch 2 ", frames[1]);
        Assert.Contains("gear 2 torque 0/0 brakes 0/0/0/0 steer 0 lights off/off pitch 1.67 ", frames[2]);
        Assert.Contains("gear 0 ", frames[3]);
    }

    [Fact]
    public void CountdownRunsOutIntoTheTimeOverScreen()
    {
        // Frames 0 to 5 reach 0.02, 0.04, 10.04, 10.06 and 160.06 seconds. Frame 5's "wait 5" adds
        // nothing, and since LevelRun scales each step by Time.timeScale, the scale must be 0 once
        // the time-over screen is up.
        string[] frames = Play("", "", "wait 10", "", "wait 150", "wait 5");

        Assert.Contains("\"Time : 02:39\"", frames[1]);
        Assert.Contains("\"Time : 02:29\"", frames[3]);
        Assert.Equal("gui: failed-frame 50,50,700,370 restart-btn-off 320,250,130,50 main-menu-btn-off 320,180,130,50", frames[5].Split('\n')[1]);
        Assert.Contains("frame 6 time 160.06 ", frames[5]);
    }

    [Fact]
    public void ParkingWithinThreeUnitsCompletesTheLevel()
    {
        // At x 3.5 the level is not complete; at x 3 and z 53 it is, and the unlocked level is
        // saved.
        string[] frames = Play("at 3.5 50", "at 3 53");

        Assert.DoesNotContain("level-cmplted-frame", frames[0]);
        Assert.Contains("level-cmplted-frame 50,50,700,370", frames[1]);
        Assert.Contains("LockedLevel3=3", frames[1]);
    }

    [Fact]
    public void OnlyAnAicarCrashesTheTruck()
    {
        // The hit object is tagged with its name, so "wall" and "Aicar" differ only in tag.
        string[] frames = Play("hit wall", "hit Aicar");

        Assert.DoesNotContain("failed-frame", frames[0]);
        Assert.Contains("failed-frame 50,50,700,370 restart-btn-off 320,250,130,50 main-menu-btn-off 320,180,130,50", frames[1]);
        Assert.DoesNotContain("Time : ", frames[1]);
    }

    [Fact]
    public void PauseStopsTimeUntilResumedAndEscapeLeavesIt()
    {
        // (50, 50) lies in the pause button at 10,9,90,90. Frame 2 shows time 0.02 because the
        // paused frame added no time. (385, 195) resumes. The escape lines are separated by an
        // empty line, so GetKeyDown fires on both: the first pauses, the second requests scene 1.
        string[] frames = Play("click 50 50", "", "click 385 195", "", "key escape", "", "key escape");

        Assert.Contains("pause-menu-frame", frames[0]);
        Assert.Contains("frame 2 time 0.02 ", frames[1]);
        Assert.StartsWith("gui: " + Accelerator, frames[3].Split('\n')[1]);
        Assert.Contains("\"Time : 02:40\"", frames[4]);
        Assert.Contains("frame 5 time 0.04 ", frames[4]);
        Assert.Contains("pause-menu-frame", frames[4]);
        Assert.Contains("load: 1", frames[6]);
    }

    [Theory]
    [InlineData("click 385 255", "load: level1")]
    [InlineData("click 385 315", "load: manue")]
    [InlineData("click 385 195", "load: 1")]
    public void EndScreenButtonsLoadTheirScene(string click, string load)
    {
        LevelRun run = new LevelRun();
        // Parking at the parking area's own position opens the success screen, whose buttons are
        // then clicked.
        run.Frame("at 0 50");

        Assert.Contains(load, run.Frame(click));
        // Only "level1" names the loaded scene, so it reloads instead of ending the run.
        Assert.Equal(load != "load: level1", run.ended);
    }

    [Fact]
    public void CameraButtonCyclesTheFourViews()
    {
        // (760, 40) lies in the camera button. Five clicks bring the fifth view back to the first,
        // a cycle of four.
        string[] frames = Play("click 760 40", "click 760 40", "click 760 40", "click 760 40", "click 760 40");

        Assert.All(frames, frame => Assert.Contains("camera 730,9,60,59", frame));
        Assert.Contains("camera 0,12,-15\n", frames[0]);
        Assert.Contains("camera 0,8,-20\n", frames[1]);
        Assert.Contains("camera 0.56,23.04,-14.21\n", frames[2]);
        Assert.Contains("camera -0.51,14.86,13.52\n", frames[3]);
        Assert.Contains("camera 0,12,-15\n", frames[4]);
    }

    [Fact]
    public void GearSearchStopsAtBothEndsOfTheRatios()
    {
        // Very high and very low rpm settle on gear 0 and gear 3, the ends of the four-entry
        // GearRatio.
        string[] frames = Play("rpm 1000", "rpm 150", "rpm 1");

        Assert.Contains("gear 0 ", frames[0]);
        Assert.Contains("gear 3 ", frames[1]);
        Assert.Contains("gear 3 ", frames[2]);
    }

    [Fact]
    public void LiftedFingerReleasesOnlyItsOwnButton()
    {
        // Frame 0 holds the accelerator with finger 1 and the brake with finger 2. When finger 2
        // disappears, only the brake is released.
        string[] frames = Play("touch 1 750 400; touch 2 650 440", "touch 1 750 400", "touch 1 750 400");

        Assert.Contains("torque 10/10 brakes 0/0/0/0", frames[2]);
        Assert.Contains(AcceleratorPressed, frames[2]);
    }

    [Theory]
    [InlineData(59, "00:59")]
    [InlineData(700, "11:40")]
    public void FormatTimeGivesMinutesAndSeconds(int seconds, string text)
    {
        // 700 seconds gives 700 / 60 = 11 minutes and 700 % 60 = 40 seconds.
        Assert.Equal(text, TimerFormat.FormatTime(seconds));
    }
}
