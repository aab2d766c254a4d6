/*
 * Base for crawler enemies that keeps one crawler state beside the common enemy data and leaves
 * each frame's main AI to subclasses.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

internal abstract partial class CrawlerEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    protected CrawlerEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        CrawlerEnemyState state)
        : base(occupant, place, common) { State = state; }

    /// <summary>
    /// Fixed at construction, so the same state object reaches the shared animation step on every
    /// call.
    /// </summary>
    internal CrawlerEnemyState State { get; }

    public abstract void RunMainAi(IEnemyAiFrame frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        CrawlersBehavior.AdvanceCrawlerTypedAnimation(Place, State);
    }
}
