/*
 * Enemy object for one Cacatac. It keeps the species behavior, its spawn settings and its own
 * state. Each main-AI call and each typed-animation call is handed to the behavior together with
 * that state.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Cacatac;

internal sealed partial class CacatacEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    CacatacBehavior species;
    private readonly CacatacEnemyState state;

    public CacatacEntity(CacatacBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, CacatacSpawnSettings settings, CacatacEnemyState state) : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds the starting state from the settings and the room place, then chains to the full
    /// constructor.
    /// </summary>
    internal CacatacEntity(CacatacBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, CacatacSpawnSettings settings) : this(species, occupant, place, common, settings, CacatacBehavior.InitializeCacatac(settings, place))
    {
    }

    internal CacatacSpawnSettings Settings { get; }

    /// <summary>
    /// The frame argument is not passed on; only the settings, place and state reach the behavior.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) => species.RunCacatacMainAi(Settings, Place, state);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => species.AdvanceCacatacTypedAnimation(Occupant, Place, state);
}
