/*
 * Turns an animation cue into its effect on an enemy: Apply looks up the cue's kind in a lazily
 * built table and runs its action, which either calls the caller's attack-ready callback or
 * updates the place's processing with off-screen handling.
 */
namespace SuperMetroid.Core.Enemies.Skree;

internal static partial class SkreeMetareeCues
{
    private static IdentityTable<SkreeMetareeCueKind, Action<RoomEnemyPlace, Action>>? applyForSkreeMetareeCueKind;

    internal static void Apply(RoomEnemyPlace place, SkreeMetareeCue cue, Action markAttackReady)
    {
        // A kind missing from the table fails on lookup, so every new cue kind needs an entry
        // here.
        ApplyForSkreeMetareeCueKind[cue.Kind](place, markAttackReady);
    }

    /// <summary>
    /// Each static action takes both the place and the callback but ignores the one it does not
    /// need.
    /// </summary>
    private static IdentityTable<SkreeMetareeCueKind, Action<RoomEnemyPlace, Action>> ApplyForSkreeMetareeCueKind =>
        applyForSkreeMetareeCueKind ??= new(
            new Dictionary<SkreeMetareeCueKind, Action<RoomEnemyPlace, Action>>
            {
                [SkreeMetareeCueKind.SetAttackReady] = static (_, markAttackReady) => markAttackReady(),
                [SkreeMetareeCueKind.ProcessOffScreen] = static (place, _) =>
                    place.Processing = place.Processing.With(EnemyProcessing.OffScreen)
            });
}
