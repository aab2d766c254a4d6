namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

/// <summary>The values a Torizo spawn writes into its enemy instance before any AI code runs.</summary>
internal readonly partial record struct TorizoInitializationDefinition(Position16<RoomPixels> Position, TorizoAnimation Animation, EnemyFrameId InitialFrame, EnemyProcessing Processing, Extent16<RoomPixels> Radius) : IStateGraphNode;

/// <summary>
/// Each access builds a fresh value. Both variants process off screen and animate; they differ in
/// position, animation, initial frame and vertical radius (48 versus 41).
/// </summary>
internal static partial class TorizoInitializationDefinitions
{
    /// <summary>The Bomb Torizo's fixed spawn record.</summary>
    internal static TorizoInitializationDefinition Bomb => new(new(219, 179), TorizoAnimation.BombTorizoDormant, EnemyFrameId.BombTorizoDormant, EnemyProcessing.OffScreen | EnemyProcessing.Animates, new(18, 48));

    /// <summary>The Golden Torizo's fixed spawn record.</summary>
    internal static TorizoInitializationDefinition Golden => new(new(424, 144), TorizoAnimation.GoldenTorizoDormant, EnemyFrameId.TorizoFacingViewer, EnemyProcessing.OffScreen | EnemyProcessing.Animates, new(18, 41));
}
