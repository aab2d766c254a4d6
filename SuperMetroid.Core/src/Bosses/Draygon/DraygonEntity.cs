/*
 * The three Draygon pieces share one abstract runtime entity. It holds the behavior object and
 * boss artwork binding given at construction. Each subclass supplies its own part and main AI.
 * Animation, encounter state and body parts are reached through that part, and hitbox lookup goes
 * to DraygonCombat using the entity's place.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>Shared runtime entity for Draygon's target, eye, and body, owning authored participation plus animation policy.</summary>
internal abstract partial class DraygonEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes, IBossBodyFrames
{
    private DraygonBehavior species;
    private BossArtworkBinding bossArtwork;

    protected DraygonEntity(
        DraygonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork)
        : base(occupant, place, common) =>
        (this.species, this.bossArtwork) = (species, bossArtwork);

    protected DraygonBehavior Species => species;

    public abstract void RunMainAi(IEnemyAiFrame frame);

    /// <summary>
    /// Passes this entity's Part, so the shared behavior knows which Draygon piece it is animating.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        Species.AdvanceDraygonTypedAnimation(Part, context);

    internal abstract DraygonPart Part { get; }

    /// <summary>
    /// Encounter and BodyParts are read through the abstract Part, so they only work once the
    /// subclass has assigned it; the base constructor never touches them.
    /// </summary>
    internal DraygonEnemyState Encounter => Part.Draygon;

    /// <summary>Resolves Draygon's part-specific, frame-shaped hitbox bands.</summary>
    public EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe) =>
        DraygonCombat.FindDraygonHitboxReaction(Place, probe);

    public BossBodyParts BodyParts => Encounter.BodyParts;

    /// <summary>
    /// Gives a frame only for ids listed in DraygonBodyLayerFrameDefinitions.Frames; any other id
    /// yields null, which callers must handle.
    /// </summary>
    public BossBodyFrame? FindBodyFrame(EnemyFrameId selected) =>
        DraygonBodyLayerFrameDefinitions.Frames.Contains(selected)
            ? bossArtwork.Body(BossBodyOwner.Draygon).Frame(selected)
            : null;
}
