/*
 * Represents Draygon's tail as its own enemy entity, holding a fixed part and running no per-frame
 * AI.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonTailEntity : DraygonEntity
{
    public DraygonTailEntity(
        DraygonBehavior species,
        SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant,
        SuperMetroid.Core.Enemies.RoomEnemyPlace place,
        SuperMetroid.Core.Enemies.EnemyCommonParticipation common,
        SuperMetroid.Core.Bosses.Artwork.BossArtworkBinding bossArtwork,
        DraygonPart part)
        : base(species, occupant, place, common, bossArtwork)
    {
        Part = part;
    }

    /// <summary>
    /// Builds the tail part from the room place and shared Draygon state, then passes it to the
    /// public constructor, which stores it.
    /// </summary>
    internal DraygonTailEntity(
        DraygonBehavior species,
        SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant,
        SuperMetroid.Core.Enemies.RoomEnemyPlace place,
        SuperMetroid.Core.Enemies.EnemyCommonParticipation common,
        SuperMetroid.Core.Bosses.Artwork.BossArtworkBinding bossArtwork,
        DraygonEnemyState draygon)
        : this(species, occupant, place, common, bossArtwork, DraygonParts.InitializeDraygonTail(place, draygon))
    {
    }

    /// <summary>
    /// Assigned only during construction, so it never changes afterward.
    /// </summary>
    internal override DraygonPart Part { get; }

    /// <summary>
    /// Empty override, so each frame's main AI call does nothing for the tail.
    /// </summary>
    public override void RunMainAi(SuperMetroid.Core.Enemies.IEnemyAiFrame frame)
    {
    }
}
