/*
 * Fixed data for the falling statue pieces: eight fragments, each mapped to an animation segment
 * and a pixel offset, plus fall constants shared by all of them. The offsets lie on a grid with x
 * of -8, 8 or 24 and y of -8, 8 or 24. No listed fragment uses (-8, -8). Per-fragment state keeps
 * only the acceleration; its other projectile fields come from the base state.
 */
namespace SuperMetroid.Core.Bosses.Torizo;
using System.Collections.Frozen;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

/// <summary>Animation segment and spawn offset for one statue fragment.</summary>
internal readonly partial record struct BombTorizoStatueFragmentDefinition(
    TorizoProjectileSegment Animation,
    Offset16<RoomPixels> Offset) : IStateGraphNode;

/// <summary>Statue fragment definitions and their shared fall motion.</summary>
internal static partial class BombTorizoStatueFragmentDefinitions
{
    /// <summary>
    /// If the acceleration is added once per update from the starting speed, the speed after 112
    /// updates is 1 + 112 × 1/16 = 8 pixels per update.
    /// </summary>
    internal const int FallUpdates = 112;
    internal static readonly SignedEightEight InitialFallSpeed = SignedEightEight.FromPixels(1);
    internal static readonly SignedEightEight Acceleration = SignedEightEight.FromPixelFraction(1, 16);

    /// <summary>
    /// Built once and then frozen, so the table cannot change after type initialisation. Using the
    /// indexer with a fragment that has no entry throws rather than returning a default.
    /// </summary>
    internal static IReadOnlyDictionary<BombTorizoStatueFragment, BombTorizoStatueFragmentDefinition> Fragments { get; } =
        new Dictionary<BombTorizoStatueFragment, BombTorizoStatueFragmentDefinition>
        {
            [BombTorizoStatueFragment.TopMiddle] = new(TorizoProjectileSegment.StatueFragmentTopMiddle, new(8, -8)),
            [BombTorizoStatueFragment.TopRight] = new(TorizoProjectileSegment.StatueFragmentTopRight, new(24, -8)),
            [BombTorizoStatueFragment.MiddleLeft] = new(TorizoProjectileSegment.StatueFragmentMiddleLeft, new(-8, 8)),
            [BombTorizoStatueFragment.Centre] = new(TorizoProjectileSegment.StatueFragmentCentre, new(8, 8)),
            [BombTorizoStatueFragment.MiddleRight] = new(TorizoProjectileSegment.StatueFragmentMiddleRight, new(24, 8)),
            [BombTorizoStatueFragment.BottomLeft] = new(TorizoProjectileSegment.StatueFragmentBottomLeft, new(-8, 24)),
            [BombTorizoStatueFragment.BottomMiddle] = new(TorizoProjectileSegment.StatueFragmentBottomMiddle, new(8, 24)),
            [BombTorizoStatueFragment.BottomRight] = new(TorizoProjectileSegment.StatueFragmentBottomRight, new(24, 24)),
        }.ToFrozenDictionary();
}

/// <summary>Enemy projectile state carrying a statue fragment's fall acceleration.</summary>
internal sealed partial class BombTorizoStatueFragmentState : EnemyProjectileState, IStateGraphNode
{
    /// <summary>
    /// The acceleration is fixed at construction and has no setter, so each fragment keeps the
    /// value it was created with.
    /// </summary>
    public BombTorizoStatueFragmentState(SignedEightEight acceleration) => Acceleration = acceleration;
    internal SignedEightEight Acceleration { get; }
}
