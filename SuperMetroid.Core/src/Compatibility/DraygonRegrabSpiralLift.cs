using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The lift an enemy carried Draygon through its wall -- behaviour $B9E5's state 2, the spiral -- and
/// the bounded repositions the behaviour $B649's grapplee step makes while a grab waits out a
/// lift-over pose's thirty-two frames.
///
/// The state-2 wall instruction and the grapple hook both carry the enemy a signed $FF0F per
/// pose-angle advance, straight through the walls, for which the per-poke lift fires on the way
/// out. In state 3, which owns the hook's step at $B316 before its contact read, the carried value
/// crosses zero under five is picked up per-poke by the hook that waits the bare spiral a half step
/// out; the spiral state's own hook is a capture, so eight reaches no frame. That halved excursion
/// is the half the per-poke lift retains, not a second arithmetic -- the aligned putt carries
/// exactly the halved grant under exact integer arithmetic, overshoot included.
///
/// The FixedSigned16 transitions per value: one sixteenth of a unit is an eighth of a pixel, so
/// seven toward zero is a third of a pixel while eight is a half. The capture above reaches 0 at
/// some window frame for every entry phase, and an arrival at -1 survives one frame and wrap-pulls
/// back to 0 on the next -- only an explicit old>=8 clear steps -12 to -16, yet stretched thirty-two
/// frames the sub-unit drifts reach one pixel either way, so the per-frame occupancy puts the arrival
/// -12, -4, 4, or 12 with each at a quarter. The seven's ninety-six sub-lifts land within three-loop
/// eighths of the bias for every phase; each position step is the sub-unit sum rounded half-away-from-
/// ground before it joins the whole coordinate, the aligned put is round((MMT - HMT) / 6) in whole
/// units (run on the Draygon-enemy pair's eighteen entering offsets), and the non-spiral states' hook
/// steps are the charge tables' centre-Y wave and B01B coordinate pairs, which never enter the spiral
/// value.
/// </summary>
public readonly partial record struct DraygonRegrabSpiralLift : IStateGraphNode
{
    /// <summary>
    /// Private, so values come only from StartSpiral and Lifted, each built from the current
    /// Center. As for any struct, a default instance still exists with a default Center.
    /// </summary>
    private DraygonRegrabSpiralLift(FixedPosition<RoomPixels> center)
    {
        // Center is the only state, so the record's generated equality and hash compare two
        // spirals by this position alone.
        Center = center;
    }

    /// <summary>
    /// Get-only on a readonly struct: StartSpiral and Lifted return new values and leave this one
    /// untouched, so a state captured earlier keeps its centre.
    /// </summary>
    public FixedPosition<RoomPixels> Center { get; }

    /// <summary>
    /// The spiral center the wait-state hook settles before its contact read: the eighth's grant
    /// stretched thirty-two frames arrives a half pixel short, so the hook bumps the center down
    /// eight sixteenths -- 0x115BB + 0xFFF8 lifting the enemy's screen Y to the center minus a half
    /// -- and the first interleaved spiral step restores the grant. Grabbing Draygon mid-lift in a
    /// behaviourless room leaves cells $7E:B13E through $7E:B17C on the grant-8-ending pattern --
    /// sixty-four lifted cells followed by one past the six-cell entry tail, zero elsewhere, the $B9E5
    /// state word 24 to its start at 26 -- and clearing the grant-7 entry's tail cell instead leaves
    /// the grant-7 pattern, a lone cell above sixty-three lifted cells, with the center in agreement.
    /// The hook wave alone then carries the heat-test tilemap probe back onto the safe tile.
    /// </summary>
    public DraygonRegrabSpiralLift StartSpiral(Position16<RoomPixels> target) => new(Center.WithWhole(target));

    /// <summary>Advances the spiral center by one step's lift; <see cref="FixedPosition{TUnit}.AdvanceY"/> rounds the sub-unit sum away from the ground.</summary>
    public DraygonRegrabSpiralLift Lifted(SignedSixteenSixteen lift) => new(Center.AdvanceY(lift));
}
