/*
 * Represents Phantoon's parts as room enemies and routes their per-frame hooks to shared Phantoon
 * logic. The abstract base keeps the species behavior, the boss artwork binding and the part it
 * stands for. Hitbox and body-part queries go from the part to its Phantoon encounter state.
 * Animation goes to the species, and body frames come from the artwork. The eye entity can be
 * built straight from an encounter state, which first sets up its eye part.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal abstract partial class PhantoonEntity
    : CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyFrameHitboxes,
    IBossBodyFrames {
    private PhantoonBehavior species;
    public abstract void RunMainAi(IEnemyAiFrame frame);
    private BossArtworkBinding bossArtwork;

    protected PhantoonEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        PhantoonPart part)
        : base(occupant, place, common) {
        this.species = species;
        this.bossArtwork = bossArtwork;
        Part = part;
    }

    protected PhantoonBehavior Species => species;

    /// <summary>
    /// The animation context is ignored; the species advances animation by part alone.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) {
        Species.AdvancePhantoonPartAnimation(Part);
    }

    internal PhantoonPart Part { get; }

    /// <summary>
    /// Read through Part on every access, so hitbox and body-part queries use whatever encounter
    /// state the part currently holds.
    /// </summary>
    internal PhantoonEnemyState Encounter => Part.Phantoon;

    /// <summary>
    /// Throws InvalidOperationException, naming the place's ordinal, when the place holds an entity
    /// other than a Phantoon part.
    /// </summary>
    internal static PhantoonEnemyState EncounterOf(RoomEnemyPlace part) {
        return Ensure.NotNull(part, nameof(part)).Entity is not PhantoonEntity phantoonPart
            ? throw new InvalidOperationException($"Enemy place {part.Ordinal} holds no part of Phantoon.")
            : phantoonPart.Encounter;
    }

    /// <summary>
    ///     Resolves the part's body hit area against the probe.
    /// </summary>
    public EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe) =>
        PhantoonCombat.FindPhantoonHitboxReaction(Place, Encounter.BodyHitArea, probe);

    public BossBodyParts BodyParts => Encounter.BodyParts;

    /// <summary>
    /// Every part looks up frames in Phantoon's single body frame set, whichever part it is.
    /// </summary>
    public BossBodyFrame FindBodyFrame(EnemyFrameId selected) {
        return bossArtwork.Body(BossBodyOwner.Phantoon).Find(selected);
    }
}

internal sealed partial class PhantoonEyeEntity
    : PhantoonEntity {
    public PhantoonEyeEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        PhantoonPart part)
        : base(species, occupant, place, common, bossArtwork, part) {
    }

    /// <summary>
    /// Creates the eye part from the encounter before chaining to the public constructor.
    /// </summary>
    internal PhantoonEyeEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        PhantoonEnemyState encounter)
        : this(species, occupant, place, common, bossArtwork, PhantoonBehavior.InitializePhantoonEye(encounter)) {
    }

    /// <summary>
    /// Left empty, so the eye runs no main AI of its own each frame.
    /// </summary>
    public override void RunMainAi(IEnemyAiFrame frame) {
    }
}
