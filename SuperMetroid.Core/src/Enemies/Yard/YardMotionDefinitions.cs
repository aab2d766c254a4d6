namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// The values of the cheap-Yard fragment that are structural rather than
/// configurable.
/// </summary>
[StateGraphCatalog]
internal static partial class YardMotionDefinitions
{
    /// <summary>
    /// The editor's hiding reach: the constant
    /// present in the editable definition and not otherwise used by any code path.
    /// </summary>
    internal const int HidingReachAbove = 96;

    /// <summary>
    /// How many times a cluster's facing is suppressed while a shot on its
    /// far side faces it toward the hit, before it is released on its own.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The original ran one pass and the next frame flipped it straight
    /// back, off the same angle as before. A Yard held between the shot
    /// and another solid surface was turned and untied every frame, and at
    /// an odd radius the turning happened in a corner with no floor under
    /// it and the probe budget spent, so it fell through the layout at
    /// three pixels a frame.
    /// </para>
    /// <para>
    /// Ending the suppression when the shot stops arriving at the angle it
    /// was suppressed against is not enough: the shot keeps arriving while
    /// it is settling, because the shot has not been re-derived from the
    /// suppressed facing, so the angle it would have to stop arriving at is
    /// the one that is about to come back. Counting the passes is what ends
    /// it.
    /// </para>
    /// </remarks>
    internal const int TurnSuppressionPasses = 16;

    /// <summary>
    /// The largest whole pixels per frame a Yard can be landing at, from the
    /// vectors reaching 0x2EA68 overwriting this slot with its own frame
    /// delta before <c>JSL $808455F</c> converts it to cluster steps.
    /// Everything else never ran in the room at all: its object was
    /// <c>clc;rtl</c>. Only <c>ShowYardMotion</c> consumes it.
    /// </summary>
    internal const int LandingWholeSpeedLimit = 3;

    /// <summary>
    /// The extra length of the hiding probe at 0xCDCF3, on top of
    /// <see cref="YardData.CrawlSpeed"/>.
    /// </summary>
    internal const int HidingProbeMargin = 7;

    /// <summary>
    /// The crawling probe's, at 0xCDCB5. Distinct from
    /// <see cref="HidingProbeMargin"/> rather than a shared constant,
    /// because the two have different true values (<c>7</c> and <c>1</c>).
    /// </summary>
    /// <remarks>
    /// <para>
    /// The loop has <c>STZ $0E54,X : STZ $0E78,X</c> at its head, so the
    /// retry itself moves nothing. The extra launch speed only exists in
    /// the first attempt.
    /// </para>
    /// </remarks>
    internal const int CrawlProbeMargin = 1;

    /// <summary>
    /// The whole pixels per frame a Yard is given by the vector table at
    /// 0xEA68 while it is alive.
    /// </summary>
    internal const int BeamLaunchWholeSpeed = 1;
}
