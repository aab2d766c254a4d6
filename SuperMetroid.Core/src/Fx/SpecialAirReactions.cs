/*
 * Turns each level-data special-air reaction into a pair of effects: one for while the body is
 * inside the tile, and one for horizontal collision probes. A static table holds both halves for
 * each value. InsideOf and CollisionOf each fetch the pair through Of and return one half. Plant
 * entries act only from inside and let collision pass through. The quicksand and sandfall entries
 * give matching effects in both halves. Speed blocks and Chozo hands react only on collision, and
 * the remaining entries map to Nothing on both sides.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Fx;

internal readonly partial record struct SpecialAirReactionEffects(
    SpecialAirInsideReaction Inside,
    SpecialAirCollisionReaction Collision
);

/// <summary>
/// Maps special-air reactions to gameplay classifications shared across rendering,
/// sound, movement simulation, and diagnostics.
/// </summary>
public static partial class SpecialAirReactions
{
    /// <summary>
    /// Each key maps to one inside effect and one collision effect. Pass-through, conveyor and
    /// scroll-trigger values are listed with Nothing in both halves, so looking them up yields an
    /// explicit no-effect pair. The six speed-block and Chozo-hand entries give Nothing only for
    /// the inside half.
    /// </summary>
    private static readonly IdentityTable<SpecialAirReaction, SpecialAirReactionEffects> Reactions =
        new(new Dictionary<SpecialAirReaction, SpecialAirReactionEffects>
        {
            [SpecialAirReaction.FloorPlant]
                = new(SpecialAirInsideReaction.BrinstarFloorPlant, SpecialAirCollisionReaction.PassesThrough),
            [SpecialAirReaction.CeilingPlant]
                = new(SpecialAirInsideReaction.BrinstarCeilingPlant, SpecialAirCollisionReaction.PassesThrough),
            [SpecialAirReaction.QuicksandSurface]
                = new(SpecialAirInsideReaction.QuicksandSurface, SpecialAirCollisionReaction.QuicksandSurface),
            [SpecialAirReaction.SubmergingQuicksand]
                = new(SpecialAirInsideReaction.SubmergingQuicksand, SpecialAirCollisionReaction.SubmergingQuicksand),
            [SpecialAirReaction.SlowSandfall]
                = new(SpecialAirInsideReaction.SlowSandfall, SpecialAirCollisionReaction.SlowSandfall),
            [SpecialAirReaction.FastSandfall]
                = new(SpecialAirInsideReaction.FastSandfall, SpecialAirCollisionReaction.FastSandfall),
            [SpecialAirReaction.PassesThrough]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.Nothing),
            [SpecialAirReaction.RightwardConveyorOnFoot]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.Nothing),
            [SpecialAirReaction.LeftwardConveyorOnFoot]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.Nothing),
            [SpecialAirReaction.RightwardConveyor]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.Nothing),
            [SpecialAirReaction.LeftwardConveyor]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.Nothing),
            [SpecialAirReaction.ScrollTrigger]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.Nothing),
            [SpecialAirReaction.SlowRespawningSpeedBlock]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.BrinstarSlowRespawningSpeedBlock),
            [SpecialAirReaction.SlowPermanentSpeedBlock]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.BrinstarSlowPermanentSpeedBlock),
            [SpecialAirReaction.DachoraRespawningSpeedBlock]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.DachoraRespawningSpeedBlock),
            [SpecialAirReaction.PermanentSpeedBlock]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.PermanentSpeedBlock),
            [SpecialAirReaction.WreckedShipChozoHand]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.WreckedShipChozoHand),
            [SpecialAirReaction.LowerNorfairChozoHand]
                = new(SpecialAirInsideReaction.Nothing, SpecialAirCollisionReaction.LowerNorfairChozoHand),
        });

    /// <summary>Reaction applied when the character's body passes through this level-data special-air type.</summary>
    public static SpecialAirInsideReaction InsideOf(SpecialAirReaction reaction) =>
        Of(reaction).Inside;

    /// <summary>Reaction applied to Samus's small horizontal collision probes against this level-data special-air type.</summary>
    public static SpecialAirCollisionReaction CollisionOf(SpecialAirReaction reaction) =>
        Of(reaction).Collision;

    /// <summary>
    /// Both public lookups go through this one indexer, so whatever the table does for a value
    /// without an entry applies to InsideOf and CollisionOf alike.
    /// </summary>
    private static SpecialAirReactionEffects Of(SpecialAirReaction reaction) => Reactions[reaction];
}
