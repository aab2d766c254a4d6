namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// Defines one timed angular sweep used by a Waffle nuclear digit.
/// </summary>
///
/// <param name="StartAngle">
/// The first displayed angle in the sweep, including any starting-angle offset.
/// </param>
///
/// <param name="EndAngle">
/// The terminal displayed angle that returns the digit to Straight.
/// </param>
///
/// <param name="SegmentSpacing">
/// The OAM stride, in half slots, between generated Waffle nuclear segments.
/// The original layout uses 0x40, four half slots between successive segments.
/// </param>
///
/// <param name="InterleavedSegmentOffset">
/// The additional half-slot offset used for every second generated segment.
/// Zero keeps the existing contiguous layout; two weaves odd segments through
/// the even allocation stream.
/// </param>
///
/// <param name="RisingTurnThreshold">
/// The displayed raw angle that first triggers a turning-light phase.
/// </param>
///
/// <param name="FallingTurnThreshold">
/// The displayed raw angle that later triggers the opposite turning-light phase.
/// </param>
[StateGraph]
internal readonly partial record struct NuclearWaffleSweepDefinition(
    NuclearWaffleSweepAngle StartAngle,
    NuclearWaffleSweepAngle EndAngle,
    int SegmentSpacing,
    int InterleavedSegmentOffset,
    NuclearWaffleSweepAngle RisingTurnThreshold,
    NuclearWaffleSweepAngle FallingTurnThreshold);
