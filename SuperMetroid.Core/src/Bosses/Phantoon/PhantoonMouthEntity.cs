using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>The mouth part of Phantoon.</summary>
internal sealed partial class PhantoonMouthEntity : PhantoonEntity, IStateGraphNode
{
    /// <summary>Creates the mouth part over the given part state.</summary>
    public PhantoonMouthEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        PhantoonPart part)
        : base(species, occupant, place, common, bossArtwork, part)
    {
    }

    /// <summary>
    /// Creates the mouth part, initializing its part state from the encounter state.
    /// </summary>
    internal PhantoonMouthEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        PhantoonEnemyState encounter)
        : this(
            species,
            occupant,
            place,
            common,
            bossArtwork,
            PhantoonBehavior.InitializePhantoonMouth(encounter))
    {
    }

    /// <summary>The mouth's main AI at <c>$A2AFE9</c>: it does nothing.</summary>
    public override void RunMainAi(IEnemyAiFrame frame)
    {
    }
}
