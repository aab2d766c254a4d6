using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Gameplay;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The shaft carries the turn step across to the debris wait; a backward turn
/// sets the carried step's high bit.
/// </summary>
public sealed partial class ShaftTurnSetsDebrisWait : IStateGraphNode
{
    /// <summary>
    /// The sixteen-bit high bit. Steps are held to 0 through 0x7FFF, so setting this mark never
    /// disturbs the step's own bits.
    /// </summary>
    private const int BackwardMark = 0x8000;

    private readonly RoomMainCarryover _carryover;

    public ShaftTurnSetsDebrisWait(RoomMainCarryover carryover)
    {
        _carryover = Ensure.NotNull(carryover);
    }

    public void LeaveForwardTurnStep(int step) =>
        _carryover.Leave(Ensure.BetweenInclusive(0, ushort.MaxValue >> 1, step));

    /// <summary>
    /// The range is checked before the mark is added. A backward step of 5 leaves 0x8005 (32773).
    /// </summary>
    public void LeaveBackwardTurnStep(int step) =>
        _carryover.Leave(Ensure.BetweenInclusive(0, ushort.MaxValue >> 1, step) | BackwardMark);

    /// <summary>
    /// The debris wait's countdown, started from the carried value.
    /// SuperMetroid/compatibility/shaft-turn-followups.asm:59-72 (ForwardCarryover)
    /// </summary>
    public WrappingCountdown FirstDebrisWait => WrappingCountdown.Start(_carryover.Value);

    public void LeaveDebrisWait(WrappingCountdown wait) => _carryover.Leave(wait.RemainingFrames);
}
