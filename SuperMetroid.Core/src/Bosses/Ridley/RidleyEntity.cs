using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The common core of the three rooms' Ridley bodies, and the enemy entity of the species that spawns.
/// Each Norfair room authors its own species, body parameters, wake gate, and intro glide;
/// the encounter, the animation, every read and every draw live once, here and in <see cref="RidleyBody"/>.
/// <para>
/// The body, not the entity, owns the public reactions: they are per-species parameters, published once at
/// construction (<see cref="NorfairRidleyApproachBody"/> and its peers), and the ability matches against the
/// body's map slot rather than against an entity type, so any species' body registers beside any other's
/// without either side naming the other.
/// </para>
/// </summary>
internal abstract partial class RidleyEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes, IEnemyContactHooks, IEnemyAfterSamusContact,
    IEnemyDrawHooks, IEnemyPrivateShotReaction, IRidleyBodyOwner
{
    /// <summary>Created and published by the authoring entity before the species joins; never absent past construction.</summary>
    private RidleyBody body = null!;

    /// <summary>The room this Ridley fights in: its wake gate and intro glide, read only while waiting.</summary>
    internal abstract RidleyEncounterState Encounter { get; }

    public abstract void RunMainAi(IEnemyAiFrame frame);

    public abstract void LiftOff();

    public abstract RidleyBodySegment? CutFireballingShort(SamusState samus);

    /// <summary>The body this, and every behavior ridden off it, reads and drives; absent only before the body joins.</summary>
    protected RidleyBody Body => body;

    protected RidleyEntity(RidleyBody body, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common) : base(occupant, place, common)
    {
        this.body = body;
    }

    // ─── IEnemyTypedAnimation: the whole animation step is the shared body's ──────────────────

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // Hands over the room's encounter and this entity itself, so one shared animation step
        // serves every room's species.
        Body.Animation.Advance(Place, Encounter, context.Samus, this);
    }

    /// <summary>
    /// Every Ridley lets a power bomb through to the species hitbox, so the common three-bomb chain reads
    /// the body; presence-flagged so the body is not rebuilt when the ordinary answer applies.
    /// </summary>
    public override EnemyPowerBombReaction? PowerBombReaction => LeavesPowerBombToSpecies ? RidleyInteractions.RidleyPowerBombReaction : base.PowerBombReaction;

    public EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe)
    {
        // The lookup reads only the place and the probe; no per-species state enters it.
        return RidleyInteractions.FindRidleyHitboxReaction(Place, probe);
    }

    /// <summary>
    /// Always true, so Samus contact is left to ResolveAfterSamusContact and the body's contact
    /// logic.
    /// </summary>
    public bool OwnsSamusTouch => true;

    public void ResolveBeforeOrdinaryHits(RoomEnemyFrame frame)
    {
        // The Ridley level test beam stopped where solid rock does, which room integration already owns.
    }

    public virtual void ResolveAfterSamusContact(SamusState samus, PseudoScrewCharge pseudoScrew)
    {
        Body.Contact.ResolveSamusContact(Occupant, samus, pseudoScrew);
    }

    public PictureShading CommonDrawShading()
    {
        // Shading comes from the room's encounter, so each room can shade its Ridley on its own.
        return Encounter.CommonDrawShading;
    }

    /// <summary>The two bodies behind the species: the swaying tail and the wings' flapping chess pass, the tail under the wings.</summary>
    public virtual void DrawBeforeBody(SpriteFrameBuffer sprites, Position16<RoomPixels> camera)
    {
        // Tail and wings take the encounter as well as the place, matching what the animation step
        // is given.
        Body.Drawing.DrawTailAndWings(sprites, Place, Encounter, camera);
    }

    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        // Matches by reference: only the shared RidleyReactions.Shot instance is claimed, not
        // another reaction with equal contents.
        return ReferenceEquals(reaction, RidleyReactions.Shot);
    }
}
