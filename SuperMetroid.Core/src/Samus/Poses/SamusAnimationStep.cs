using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>One 60 Hz animation step's per-step inputs.</summary>
/// <remarks>
/// The source's pose code reads the step data from global state; this record hands it
/// over explicitly so pose types work without ambient shared state.
/// </remarks>
public sealed partial record SamusAnimationStep
{
    private readonly int _frameCounter;

    public SamusAnimationStep() { }

    public GameplayAction ControllerInput { get; init; }

    public int FrameCounter
    {
        get => _frameCounter;
        // Limited to 0 through 65535, the unsigned 16-bit range, so a running count must wrap
        // before it is set.
        init => _frameCounter = Ensure.BetweenInclusive(0, 65535, value, nameof(value));
    }

    /// <summary>
    /// Every step must be built with Ground and Random set.
    /// </summary>
    public required RoomGround Ground { get; init; }

    public required SharedRandom Random { get; init; }

    public SamusPoseId? ProspectiveInputPose { get; init; }

    public bool DemoPoseInput { get; init; }

    public bool BossPresent { get; init; }
}
