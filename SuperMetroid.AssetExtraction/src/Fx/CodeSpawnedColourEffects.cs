using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// The colour effects a piece of room code switches on as that code runs.
/// </summary>
internal sealed partial record CodeSpawnedColourEffects(
    RoomSetupBehavior Setup,
    EnemyDefinitionId? Enemy,
    ImmutableArray<ColourEffectId> Effects)
{
    /// <summary>
    /// Whether these colour effects are running in a given room state.
    /// </summary>
    /// <remarks>
    /// They run when the state uses this very <see cref="Setup"/>, or when the state's enemy
    /// population places <see cref="Enemy"/>.
    /// </remarks>
    internal bool RunsIn(RoomStateSettings state)
    {
        Ensure.NotNull(state, nameof(state));

        // Matched by reference, so only this very Setup instance counts, even if another compares
        // equal.
        if (Setup is not null && ReferenceEquals(state.SetupBehavior, Setup))
        {
            return true;
        }

        // With no Enemy, only the setup match above can make this true.
        if (Enemy is not { } enemy)
        {
            return false;
        }

        // One placement is enough; further placements of the same enemy change nothing.
        foreach (RoomEnemyPlacement placement in state.EnemyPopulation.Placements.Span)
        {
            if (placement.DefinitionId == enemy)
            {
                return true;
            }
        }

        return false;
    }
}
