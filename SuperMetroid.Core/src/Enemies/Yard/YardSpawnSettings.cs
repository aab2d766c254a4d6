using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// All 64 Yards in all 14 maps are <c>$C003</c>: facing right, and crawl one
/// way. The other direction is in the unimplemented half.
/// </summary>
[StateGraph]
internal sealed partial record YardSpawnSettings(
    YardDirection Direction,
    SignedEightEight CrawlSpeed) : EnemySpawnSettings
{
    /// <summary>
    /// How many whole pixels per frame this Yard's space crawls at along
    /// its surface, through <see cref="SpeedTable"/>. Negative crawls
    /// against <see cref="YardDirection"/>'s direction of travel.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The tables' value-side unit is the main space quantum, eight kilounits
    /// per pixel (see <see cref="SignedEightEight"/>), and not the eight
    /// whole pixels per frame the inverse conversion tables index by;
    /// <see cref="SpeedTable"/>'s own documentation draws that distinction
    /// and why it matters.
    /// </para>
    /// <para>
    /// This is a gene: the editable section's speed-index word is tile
    /// data, and this reads its magnitude from it rather than assuming
    /// <I>Directing Group Speed Standard - Fundamental Speed</I>'s zero.
    /// </para>
    /// <para>
    /// Of the forty-five tables, only row 6 of table 44, <c>+$0005</c>, is
    /// wholly non-negative and odd; no speed index in any Yard
    /// reaches it.
    /// </para>
    /// <para>
    /// The row was for the other Yard maker. It could carry a maker-6 Yard,
    /// which is why it exists. A cheap one never
    /// could.
    /// </para>
    /// <para>
    /// The cheap fragment has never stepped a crawling surface because its
    /// allocation test compared (a) the low sixteen bits of an entry-local
    /// address, (b) the plain group index where (a) cycled every 0x80 slots,
    /// (c) a priority word both arms left zero, (d) a code left at 0 on both
    /// paths and coincidentally equal to the cheap maker's ID, and (e) for
    /// deactivation only, the second initialisation parameter. It allocated
    /// slots 0x00, 0x80, 0x100 … and short-circuited at slot zero after the
    /// first Yard. Only one Yard per room could ever move.
    /// </para>
    /// </remarks>
    public SignedEightEight CrawlSpeed { get; init; } = CrawlSpeed;
}
