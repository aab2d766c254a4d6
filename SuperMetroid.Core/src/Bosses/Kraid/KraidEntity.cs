namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

abstract partial class KraidEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyFrameHitboxes
{
    /// <summary>
    /// Every Kraid part made from this base shares the encounter state passed here.
    /// </summary>
    protected KraidEntity(KraidBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, KraidEnemyState encounter) : base(occupant, place, common)
    {
        Species = species;
        // A null encounter throws here, at construction, rather than later inside the AI.
        Encounter = Ensure.NotNull(encounter);
    }

    protected KraidBehavior Species { get; }

    internal KraidEnemyState Encounter { get; }

    abstract public void RunMainAi(IEnemyAiFrame frame);

    /// Finds how Kraid reacts to a touch. The base covers none of his
    /// frames and throws, so a subclass answers for the frames it shows.
    public virtual EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe)
    {
        throw EnemyCollision.UncoveredFrame(Place);
    }
};
