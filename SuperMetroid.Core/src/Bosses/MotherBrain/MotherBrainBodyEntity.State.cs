/*
 * Represents the Mother Brain body as a room enemy. Each frame, its AI, animation, hitbox lookup,
 * shot and bomb handling and drawing hooks hand off to shared Mother Brain helpers, and all of
 * them receive the one encounter state fixed at construction. Frame lookups accept only ids listed
 * in the body visual definitions and return null for any other id. State-graph support writes the
 * six constructor arguments first, then the cached shot reaction, then each base class's own
 * fields, and visits the encounter, shot reaction and artwork as children.
 */
using System;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;
internal sealed partial class MotherBrainBodyEntity : MotherBrainEntity, IBossBodyFrames, IEnemyPrivateShotReaction, IEnemyDrawHooks, IEnemySecondPicture, IStateGraphNode
{
    /// <summary>
    /// Source of body frames, read under the Mother Brain owner; saved as a constructor argument
    /// rather than as own state.
    /// </summary>
    private BossArtworkBinding bossArtwork;
    /// <summary>
    /// Cache for the private body-shot reaction. It stays null until the ShotReaction getter first
    /// runs with an occupant whose shot is the body shot.
    /// </summary>
    private EnemyShotReaction shotReaction;

    public MotherBrainBodyEntity(MotherBrainBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, BossArtworkBinding bossArtwork, MotherBrainEnemyState encounter)
        : base(species, occupant, place, common)
    {
        this.bossArtwork = bossArtwork;
        Encounter = encounter;
    }

    /// <summary>
    /// Starts a fresh encounter through species.BeginEncounter with the occupant and warning, then
    /// delegates to the main constructor with that encounter.
    /// </summary>
    internal MotherBrainBodyEntity(MotherBrainBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, BossArtworkBinding bossArtwork, RoomWarning zebesWarning)
        : this(species, occupant, place, common, bossArtwork, species.BeginEncounter(occupant, zebesWarning))
    {
    }

    /// <summary>
    /// Encounter state shared with the species AI and animation; the reference is fixed for the
    /// entity's lifetime.
    /// </summary>
    internal override MotherBrainEnemyState Encounter { get; }

    public override EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe)
    {
        return MotherBrainCombat.FindMotherBrainBodyHitboxReaction(Place, probe);
    }

    public override void RunMainAi(IEnemyAiFrame frame)
    {
        Species.RunMotherBrainBodyMain(Place, Encounter, frame.Samus, frame.SamusBombs);
    }

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        Species.Body.AdvanceMotherBrainBodyAnimation(Encounter, context.Samus);
    }

    public override EnemyShotReaction ShotReaction
    {
        get
        {
            // This is a reference comparison, so only the very same BodyShot instance selects the
            // private reaction. Any other shot, even an equal-looking one, falls back to the base
            // reaction.
            if (!ReferenceEquals(Occupant.Definition.Shot, MotherBrainReactions.BodyShot))
            {
                return base.ShotReaction;
            }
            // Builds the reaction on the first call and returns that same object on every later
            // call.
            return shotReaction ??= MotherBrainCombat.BodyShotReactionOf(this);
        }
    }

    public override bool TryReactToBomb(EnemyBombContext context)
    {
        // A bomb whose selected shot is the body shot counts as handled, and the base class is not
        // asked. Because || short-circuits, base.TryReactToBomb runs only for other shots.
        return ReferenceEquals(context.SelectedShot, MotherBrainReactions.BodyShot) || base.TryReactToBomb(context);
    }

    public BossBodyParts BodyParts => Encounter.BodyParts;

    public BossBodyFrame FindBodyFrame(EnemyFrameId selected)
    {
        // Ids outside the body animation set return null before the artwork binding is consulted.
        if (!MotherBrainBodyVisualDefinitions.AnimationFrames.Contains(selected))
        {
            return null;
        }
        return bossArtwork.Body(BossBodyOwner.MotherBrain).Frame(selected);
    }

    /// <summary>
    /// Reports only the projectile-frame-hitbox capability.
    /// </summary>
    public override EnemyCapabilities Capabilities => EnemyCapabilities.ProjectileFrameHitboxes;

    public PictureShading CommonDrawShading()
    {
        return Encounter.Colours.OwnShading;
    }

    /// <summary>
    /// Uses the same id filter as FindBodyFrame, so an id gets a second picture name only when it
    /// is also a body frame.
    /// </summary>
    public string SecondPictureOf(EnemyFrameId frame)
    {
        if (!MotherBrainBodyVisualDefinitions.AnimationFrames.Contains(frame))
        {
            return null;
        }
        return MotherBrainBodyVisualDefinitions.SecondPictureName(frame);
    }

    /// <summary>
    /// Draws nothing before the body.
    /// </summary>
    public void DrawBeforeBody(SpriteFrameBuffer sprites, Position16<RoomPixels> camera)
    {
    }

    /// <summary>
    /// Uses the same reference test as ShotReaction and TryReactToBomb, so all three agree on which
    /// reaction is private.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        return ReferenceEquals(reaction, MotherBrainReactions.BodyShot);
    }

    /// <summary>
    /// Field descriptors carry member names as they stand. The descriptors whose names are in
    /// parentheses, from the next group on, label constructor arguments instead.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "Encounter");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "ShotReaction");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "bossArtwork");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "(bossArtwork)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_5 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity", "(encounter)");

    /// <summary>
    /// Writes the six constructor arguments in parameter order: species, occupant, place and common
    /// come from base-class accessors, then bossArtwork and Encounter. Own state follows, then
    /// MotherBrainEntity's, then CommonParticipationEnemyEntity's. Reordering these calls changes
    /// the written layout.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(IStateGraphWriter __writer)
    {
        // The count passed here must equal the number of Field/Write pairs that follow it, which
        // is six.
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_4);
        __writer.Write(bossArtwork);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_5);
        __writer.Write(Encounter);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    /// <summary>
    /// Only ShotReaction is written as own state, because bossArtwork and Encounter already go out
    /// as arguments. Reading the property can build and cache the reaction, so writing can fill the
    /// cache.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_1);
        __writer.Write(ShotReaction);
    }

    /// <summary>
    /// Visits all three references. Going through the ShotReaction property here can also create
    /// the cached reaction.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_0, Encounter);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_1, ShotReaction);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity_2, bossArtwork);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(IStateGraphVisitor __visitor)
    {
        // Base-class children are visited before this class's own.
        __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing is registered.
        if (! __registry.Begin(typeof(MotherBrainBodyEntity)))
        {
            return;
        }
        // Registers the writer, a factory that builds the entity from a reader, and the visitor.
        __registry.Node<MotherBrainBodyEntity>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(__writer), (__reader) => new MotherBrainBodyEntity(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyEntity(__visitor));
    }
}
