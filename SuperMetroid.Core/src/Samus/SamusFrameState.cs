/*
 * Holds per-frame Samus data for room code: colours, a countdown for the load appearance, and pose
 * candidates proposed during the frame. It exposes the current Samus's room view through
 * IRoomSamusAccess. The Samus it refers to can be swapped.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus;

/// <summary>Room-specific appearance and collision candidates for one Samus frame.</summary>
internal sealed partial class SamusFrameState(SamusState samus) : IRoomSamusAccess
{
    /// <summary>
    /// Replaced through the Samus setter, which rejects null as the constructor does.
    /// </summary>
    private SamusState samus = Ensure.NotNull(samus);
    public SamusColours Colours { get; } = new();

    /// <summary>
    /// Starts ended, so LoadAppearanceActive stays false until BeginLoadAppearance runs.
    /// </summary>
    internal UpdateCountdown LoadAppearance { get; set; } = UpdateCountdown.Ended();

    internal bool LoadAppearanceActive => LoadAppearance.IsRunning;

    internal void BeginLoadAppearance(int frames) => LoadAppearance = UpdateCountdown.For(frames);

    internal bool AdvanceLoadAppearance() => LoadAppearance.StepEnds();

    public SamusState Samus
    {
        get => samus;
        internal set => samus = Ensure.NotNull(value);
    }

    /// <summary>
    /// Reads the view through the property, so it follows whichever Samus was last assigned.
    /// </summary>
    IRoomSamus IRoomSamusAccess.Current => Samus.RoomView;

    public SamusPoseTransition? ProspectiveSamusPose { get; internal set; }


    public SamusPoseId? ProspectiveSamusWallCollisionPose { get; internal set; }

    public SamusPoseId? ProspectiveSamusFallbackPose { get; internal set; }

    public bool GroundedSamusMovementEnabled { get; internal set; }

    public SamusMovementType PreviousMovementTypeForXray { get; internal set; }

    /// <summary>
    /// Clears the main and fallback candidates only; the wall-collision candidate keeps its value.
    /// </summary>
    internal void ClearProspectivePoses()
    {
        ProspectiveSamusPose = null;
        ProspectiveSamusFallbackPose = null;
    }
}
