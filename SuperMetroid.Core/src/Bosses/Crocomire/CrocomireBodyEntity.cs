#pragma warning disable SAP0001, SAP0003, SAP0030, SAP0032, SAP0053
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;

// This retains the shared prefab's occupied-map identity after hp reaches zero.
// The room layer neither owns a Crocomire registry nor knows body artwork.
internal sealed partial class CrocomireBodyEntity : CrocomireEntity, IEnemyNormalBombAdmission, IBossBodyFrames, IStateGraphNode
{
    private readonly BossArtworkBinding bossArtwork;
    private EnemyPowerBombReaction? ownPowerBombReaction;

    public CrocomireBodyEntity(
        CrocomireBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        CrocomireEnemyState encounter)
        : base(species, occupant, place, common)
    {
        this.bossArtwork = bossArtwork;
        Encounter = encounter;
    }

    /// <summary>
    /// Starts a fresh encounter from the fight's initializer for this occupant and place; the
    /// public constructor takes an encounter state instead.
    /// </summary>
    internal CrocomireBodyEntity(
        CrocomireBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork)
        : this(species, occupant, place, common, bossArtwork,
            species.Fight.InitializeCrocomire(occupant, place))
    {
    }

    internal override CrocomireEnemyState Encounter { get; }

    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.RunCrocomireMainAi(Occupant, Encounter, frame);

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        Species.AdvanceCrocomireTypedAnimation(Place, Encounter, context);

    // Compatibility query; ordinary ordered dispatch never asks common AI whether
    // a species is already dead once the thin prefab owns a standalone body.
    public override EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe) =>
        CrocomireCombat.FindCrocomireBodyHitboxReaction(Place, probe);

    protected override bool OwnsTouch => true;

    protected override bool OwnsShot => true;

    // Diamond eligibility and admission are distinct. A normal bomb already
    // overlapping the body cannot still satisfy the opening pulse check.
    public override bool TryReactToBomb(EnemyBombContext context)
    {
        // Only a non-ordinary shot colliding by frame hitboxes reaches the Crocomire reaction,
        // which always claims the hit; every other bomb keeps the common path.
        if (!context.UsesFrameHitboxes || context.SelectedShot.IsOrdinary)
            return base.TryReactToBomb(context);
        Species.Combat.ReactToCrocomireBomb(context, Encounter);
        return true;
    }

    // The shared prefab can reach its body-wide sweep; the standalone body's
    // lifecycle owns the sweep without retaining a species pseudo-entity.
    public override EnemyPowerBombReaction? PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnPowerBombReaction : base.PowerBombReaction;

    /// <summary>
    /// Built on first use and cached, so repeated queries return one reaction instance.
    /// </summary>
    private EnemyPowerBombReaction OwnPowerBombReaction =>
        ownPowerBombReaction ??= new EnemyPowerBombReaction
        {
            ReplacesCommon = new EnemyPowerBombStage(ReactToOwnPowerBomb)
        };

    private void ReactToOwnPowerBomb(EnemyPowerBombContext context) =>
        CrocomireCombat.ReactToCrocomirePowerBomb(context, Encounter);

    /// <summary>
    /// Admission mirrors the collision mode: bombs tested without frame hitboxes are never
    /// admitted.
    /// </summary>
    public bool AdmitsNormalBombs(bool collidesByFrameHitboxes) =>
        collidesByFrameHitboxes;

    public BossBodyParts BodyParts => Encounter.BodyParts;

    /// <summary>
    /// Every selected frame is looked up in the Crocomire owner's body table of the bound artwork.
    /// </summary>
    public BossBodyFrame FindBodyFrame(EnemyFrameId selected) =>
        bossArtwork.Body(BossBodyOwner.Crocomire).Find(selected);
}
