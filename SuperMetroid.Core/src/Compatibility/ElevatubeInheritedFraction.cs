using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Left holds the layer-2 fraction $7EBC7A consumed alongside the translated x: one surviving transfer starts decelerating at coordinates snapped to a quarter movement,
/// so a half fraction makes it pull back the half unit the uncarried orientation migrated before returning to that same quarter-snap stop. A transfer on the mother
/// brain's Zebetites will touch a lifted block before the demand pressure in the same pass: the clipping scan drains the word, and the two-way scroll at $8F91CF writes
/// only behind a gate the lifted block's condition raise fails under, so the word survives that scan and the demand pressure reads and drains it. Carries across room
/// loads exactly as the capture arrival does -- the Glass Tunnel leave transfer, whose scratch the preparation clears before it is assigned.
/// </summary>
public sealed partial class ElevatubeInheritedFraction : IStateGraphNode
{
    /// <summary>
    /// Fraction reads the carryover's Value, and Leave writes through the same carryover, so this
    /// class holds no copy of its own.
    /// </summary>
    private readonly RoomMainCarryover _carryover;

    public ElevatubeInheritedFraction(RoomMainCarryover carryover)
    {
        _carryover = Ensure.NotNull(carryover);
    }

    /// <summary>The 16-bit fraction a transfer out of an x-carrying elevatube folds before it stops.</summary>
    public int Fraction => _carryover.Value;

    /// <summary>The leave transfer takes the word and snaps at its fold rescale -- $81:F010 to completion, and the demand pressure's fold $81:F0A0 before its drain.</summary>
    public void Leave(int fraction)
    {
        // Accepts the full unsigned 16-bit range, 0 through 65535.
        _carryover.Leave(Ensure.BetweenInclusive(0, 65535, fraction));
    }
}
