using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The suit pickup's hidden spark acceleration: the value a spark carries while it runs and the bits the beam steps leave on it, carried to the next
/// stage.
/// </summary>
public sealed partial class SuitPickupSparkCarryover<TStage> : IStateGraphNode
{
    /// <summary>The last place a beam step can leave in a byte.</summary>
    private const int LastLightBeamPlace = 255;

    private readonly SuitPickupStageOrder<TStage> _stages;

    /// <summary>The empty carryover a new pickup starts with; StartSpark puts a step's own acceleration here.</summary>
    /// <param name="stages">The room's stage order, naming each stage by its place in its done count.</param>
    public SuitPickupSparkCarryover(SuitPickupStageOrder<TStage> stages)
    {
        _stages = Ensure.NotNull(stages);
    }

    /// <summary>The carried acceleration.</summary>
    public SignedSixteenSixteen SparkAcceleration { get; private set; }

    /// <summary>Starts the spark with the given acceleration.</summary>
    /// <param name="initial">The acceleration the stage's spark step put in.</param>
    public void StartSpark(SignedSixteenSixteen initial)
    {
        SparkAcceleration = initial;
    }

    /// <summary>Adds a spark step's acceleration increment.</summary>
    /// <param name="increment">The increment the step added.</param>
    public void Accelerate(SignedSixteenSixteen increment)
    {
        // Increments accumulate until StopSpark, StartSpark or a beam step replaces the value.
        SparkAcceleration += increment;
    }

    /// <summary>The spark's end: back to the empty carryover.</summary>
    public void StopSpark()
    {
        SparkAcceleration = SignedSixteenSixteen.Zero;
    }

    /// <summary>
    /// The value a light-beam step leaves: the stage's number in the high part and the lines the step scanned in the low part.
    /// </summary>
    public void LeaveLines(TStage stage, int lines)
    {
        // The stage lookup and the range check both run before the write, so a rejected stage or
        // count leaves the old value in place.
        int done = _stages.Number(stage);
        Ensure.BetweenInclusive(0, LastLightBeamPlace, lines, nameof(lines));
        // Stage 2 after 40 lines leaves 2 in the high part and 40 in the low part.
        SparkAcceleration = SignedSixteenSixteen.FromParts(done, lines);
    }

    /// <summary>
    /// The value a wave-beam step leaves instead: the stage's number in the high part, and in the low part the left column with the right column
    /// shifted a byte up.
    /// </summary>
    public void LeaveEdges(TStage stage, int left, int right)
    {
        int done = _stages.Number(stage);
        Ensure.BetweenInclusive(0, LastLightBeamPlace, left, nameof(left));
        Ensure.BetweenInclusive(0, LastLightBeamPlace, right, nameof(right));
        // Each column fits a byte, so the pair fills the 16-bit low part without overlap: left 16
        // and right 200 give 16 + 200 * 256 = 51216. The most it can reach is 65535.
        SparkAcceleration = SignedSixteenSixteen.FromParts(done, left + right * 256);
    }
}
