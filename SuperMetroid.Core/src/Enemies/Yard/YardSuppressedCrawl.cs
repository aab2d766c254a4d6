namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// What a Yard still expected to find when it was turned around by a shot,
/// and what it finds instead.
/// </summary>
/// <remarks>
/// <para>
/// A Yard's turn while holding still, off the <c>timer == 0</c> gate,
/// reaches <c>inst Yard_process_slot_in_deactivation_loop</c>
/// through <c>Enemy_CallOneOfFourObjectInstructions</c>, whose own label
/// reads <c>.shoot</c> at 140178 — its only caller from that object is here.
/// <c>Yard_touched</c>'s unified half has no call to it.
/// It supplies
/// <c>D = 0, E = TilePosition</c>, held while the cluster is walked down to a
/// flat space: one bound per segment, and a segment count followed by that
/// many segment bounds for a half.
/// Crawling instead runs <c>inst Yard_verify_crawl_and_move_</c> from
/// <c>Yard_index__394F_follow_pathway</c> with a primary group number
/// and an already-signed
/// address it reads from the same fields.
/// </para>
/// <para>
/// Of the four comparisons at 0xD4BF-0xD51C that follow the subroutine,
/// only those at 0xD4CC and 0xD506 are ever taken. The other two are dead
/// code left in the shipped binary: they test ground adjacent to a Yard's
/// <b>bottom</b> edge, and the phase cannot have been turned by a shot off
/// the floor beneath it — that is what
/// <see cref="YardMovement"/>'s documentation establishes, its hit placing
/// that floor-adjacent tile outside the ground there, which is why the
/// suppression mechanism cannot have been exercised there. They are not
/// computed here
/// rather than computed and unused, so that
/// <see cref="SuperMetroid.Core.Properties.StateGraphLayout"/> does not
/// move.
/// </para>
/// </remarks>
/// <param name="WhenSurfaceEnds">
/// The clockwise facing's eastward-probe comparison at 0xD4CC.
/// </param>
/// <param name="WhenSurfaceMet">
/// The counter-clockwise facing's northward-probe comparison at 0xD506.
/// </param>
[StateGraph]
[StateGraph]
internal readonly partial record struct YardSuppressedCrawl(
    YardSegment WhenSurfaceEnds,
    YardSegment WhenSurfaceMet);
