/*
 * Represents one Dachora in a room: it holds that instance's state and passes all AI and animation
 * work to a DachoraBehavior. The spawn-settings constructor builds the starting state with
 * DachoraBehavior.InitializeDachora from the settings and place, then chains to the state-taking
 * constructor. Main AI and typed animation both hand Place and the same State object to the
 * behavior.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>One Dachora value participating in one owner Room.</summary>
internal sealed partial class DachoraEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private DachoraBehavior species;

    public DachoraEntity(
        DachoraBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DachoraEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        State = state;
    }

    internal DachoraEntity(
        DachoraBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DachoraSpawnSettings settings)
        : this(species, occupant, place, common, DachoraBehavior.InitializeDachora(settings, place))
    {
    }

    internal DachoraEnemyState State { get; }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunDachoraMainAi(Place, State, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // The cue context is ignored, so animation advances from place and state alone.
        DachoraBehavior.AdvanceDachoraTypedAnimation(Place, State);
    }
}
