/*
 * Connects one escape etecoon to the room enemy framework. Each frame's main AI and typed
 * animation calls are forwarded to EscapeAnimalsBehavior along with this enemy's place and its own
 * state object.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

internal sealed partial class EscapeEtecoonEntity(
    EscapeAnimalsBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    EscapeEtecoonEnemyState state)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
    EscapeAnimalsBehavior species = species;
    readonly EscapeEtecoonEnemyState state = state;

    /// <summary>
    /// The species builds the state from the spawn settings and place before the primary
    /// constructor stores it.
    /// </summary>
    internal EscapeEtecoonEntity(
        EscapeAnimalsBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EscapeEtecoonSpawnSettings settings)
        : this(species, occupant, place, common, species.InitializeEscapeEtecoon(settings, place))
    {}

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunEscapeEtecoonMainAi(Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // Calls a static member, so this step does not use the species instance.
        EscapeAnimalsBehavior.AdvanceEscapeEtecoonTypedAnimation(Place, state, context);
    }
}
