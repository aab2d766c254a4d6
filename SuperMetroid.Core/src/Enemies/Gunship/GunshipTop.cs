using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.Gunship;

// Owned by GunshipTopEntity; this record just groups the species' own piece,
// hull and ship state.
internal sealed partial record GunshipTop(GunshipPieces Pieces, GunshipPieceState Hull, GunshipState Ship);

internal sealed partial class GunshipTopEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    /// <summary>
    /// Set once at construction, so the AI and animation always work on the same state object.
    /// </summary>
    internal GunshipTop State { get; }
    readonly GunshipBehavior species;

    // The species builds the initial state from the room surroundings.
    internal GunshipTopEntity(GunshipBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings)
        : this(species, occupant, place, common, species.InitializeGunshipTop(place, surroundings.Samus))
    {
    }

    /// <summary>
    /// Takes an already built state instead of deriving one from the room surroundings.
    /// </summary>
    public GunshipTopEntity(GunshipBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, GunshipTop state) : base(occupant, place, common)
    {
        this.species = species;
        State = state;
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunGunshipMainAi(Place, State, frame);
    }

    /// <summary>
    /// Animation advances from the hull piece alone; the pieces and ship state go only to the main
    /// AI.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => GunshipBehavior.AdvanceGunshipAnimation(Place, State.Hull);
}
