/*
 * Represents Draygon's arms as one boss part entity whose Part is fixed at construction and whose
 * main AI step does nothing. The part is either passed in, or built by the internal constructor
 * from the place and the shared Draygon state before chaining to the public constructor.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonArmsEntity : DraygonEntity
{
    public DraygonArmsEntity(
        DraygonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        DraygonPart part)
        : base(species, occupant, place, common, bossArtwork)
    {
        Part = part;
    }

    internal DraygonArmsEntity(
        DraygonBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, BossArtworkBinding bossArtwork, DraygonEnemyState draygon)
        : this(species, occupant, place, common, bossArtwork, DraygonParts.InitializeDraygonArms(place, draygon))
    {
    }

    internal override DraygonPart Part { get; }

    public override void RunMainAi(IEnemyAiFrame frame)
    {
    }
}
