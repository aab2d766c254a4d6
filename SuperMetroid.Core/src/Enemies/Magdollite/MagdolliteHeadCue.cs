using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// One head-driver cue fed to a script instance.
///
/// A cue is a relative move of the head, a move of the head together with its
/// pillar, or a named signal. Signal name and payload act together as
/// named-field unions so an illegal truth table is not representable.
/// </summary>
internal abstract partial record MagdolliteHeadCue
{
    /// <summary>
    /// Private so only the nested records can derive, keeping the cue set closed.
    /// </summary>
    private MagdolliteHeadCue()
    {
    }

    internal sealed partial record Move(Offset16<RoomPixels> Offset) : MagdolliteHeadCue;

    /// <summary>
    /// Same payload as Move, but record equality compares types, so the two never match.
    /// </summary>
    internal sealed partial record MoveWithPillar(Offset16<RoomPixels> Offset) : MagdolliteHeadCue;

    internal sealed partial record Signal(MagdolliteHeadCueKind Kind) : MagdolliteHeadCue;
}
