using Xunit;

// The game keeps its state in static fields, as Unity scripts do, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    [Fact]
    public void LevelStartsWithItsControlsAndCountdown()
    {
        string frame = new LevelRun().Frame("");

        Assert.Contains("gui: accelerator 720,335,60,139 parking 660,180,130,130 brake 610,405,111,69 pause 10,9,90,90 camera 730,9,60,59 \"Time : ", frame);
        Assert.Contains("lights off/off", frame);
    }
}
