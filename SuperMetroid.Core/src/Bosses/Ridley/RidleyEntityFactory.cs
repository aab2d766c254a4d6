using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The generic species entry point, mounted once by <see cref="EnemyLibraryBuilder"/> rather than by every
/// room. The normal room ordering instantiates the species, including off-screen quiescent footholds, which
/// then stages until its own room gate wakes it; a room-placed Ridley never spawns.
/// </summary>
internal sealed partial class RidleyEntityFactory : IEnemyEntityFactory
{
    public RidleyEntityFactory(NorfairRidleyBehavior norfair)
    {
        Norfair = norfair;
    }

    internal NorfairRidleyBehavior Norfair { get; }

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // Only the Ridley id spawns, and every spawn goes through CreateRidley.
        Ensure.NotNull(registrar, nameof(registrar))
            .Spawns<EnemySpawnSettings>(
            [
                EnemyDefinitionId.Ridley
            ],
            CreateRidley);

        // Break-up pieces join the registry with no creation callback, so this factory never
        // builds them.
        registrar.Joins([EnemyDefinitionId.RidleyBreakupPiece]);
    }

    private EnemyOccupant CreateRidley(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        // Every spawn shares the one Norfair behavior this factory was built with.
        return EnemyOccupant.Running(new NorfairRidleyEntity(Norfair, occupant, place, common));
    }
}

/// <summary>
/// One piece of the break-up explosion: a part artwork drawn from the window shell handed along, so the
/// explosion's Norfair and Crateria variants stay one renderer. A break-up door blast assigns these by its
/// explosion's wire role.
/// </summary>
internal readonly partial record struct RidleyExplosionBodyPartDefinition(
    Offset16<RoomPixels> FacingLeftOffset,
    EnemyFrameId FacingLeftFrame,
    EnemyFrameId FacingRightFrame);
