/*
 * Defines the old Tourian wall explosion as an enemy projectile animation. One chained sequence
 * stops the projectile, fires the scatter and explosion-sound cues, plays the escape-shaft wall
 * explosion frames, then fires a delete cue. The constructor looks up the chained animation for
 * the requested segment in AllAnimations and routes cues to the owner through a cue runner. The
 * remaining members plug the animation and the beat record into the state graph. Registration
 * declares nodes, enums and dependent generic types once per registry. Paired writer, reader and
 * visitor methods save and restore the animation, which has no fields of its own, and the beat's
 * frame and duration.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.OldTourianWall;

internal sealed partial class OldTourianWallExplosionAnimation : EnemyProjectileTypedAnimation<OldTourianWallExplosionSegment, EnemyProjectileFrameId, OldTourianWallExplosionCue>, IStateGraphNode
{
    /// <summary>
    /// Only Start has an entry in AllAnimations. Passing Burst or Deletion makes the dictionary
    /// indexer throw KeyNotFoundException while the base constructor's arguments are being
    /// evaluated. Cues raised during play reach the owner through the runner built by By(owner).
    /// </summary>
    public OldTourianWallExplosionAnimation(IEnemyProjectileCues<OldTourianWallExplosionCue> owner, OldTourianWallExplosionSegment segment) : base(segment, AllAnimations[segment], EnemyProjectileCueRunner<OldTourianWallExplosionSegment, OldTourianWallExplosionCue>.By(owner))
    {
    }

    /// <summary>
    /// Each segment is a flat list of beats: Event beats carry a cue, and Frame beats carry a frame
    /// id and a duration. This property must stay declared above AllAnimations, because static
    /// initializers run in textual order and AllAnimations reads it; if the order were swapped,
    /// AllSegments would still be null there.
    /// </summary>
    internal static UnpausedAnimationSegments<OldTourianWallExplosionSegment, EnemyProjectileFrameId, OldTourianWallExplosionCue> AllSegments { get; } =
        new(new Dictionary<OldTourianWallExplosionSegment, AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Unpaused[]>
        {
            [OldTourianWallExplosionSegment.Start] = new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Unpaused[]
            {
                new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Event(OldTourianWallExplosionCue.StopMoving),
            },
            [OldTourianWallExplosionSegment.Burst] =
            [
                new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Event(OldTourianWallExplosionCue.Scatter),
                new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Event(OldTourianWallExplosionCue.ExplosionSound),
                .. OldTourianEscapeShaftWallExplosionAnimationDefinitions.Beats.Select(beat =>
                    new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Frame(beat.Frame, beat.Duration)),
            ],
            [OldTourianWallExplosionSegment.Deletion] = new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Unpaused[]
            {
                new AnimationBeat<EnemyProjectileFrameId, OldTourianWallExplosionCue>.Event(OldTourianWallExplosionCue.Delete),
            },
        });
    /// <summary>
    /// The single Start entry stitches all three segments end to end in order: StopMoving, then
    /// Scatter and ExplosionSound with the explosion frames, then Delete. The animation finishes
    /// with AnimationEnd.Holds.
    /// </summary>
    internal static IReadOnlyDictionary<OldTourianWallExplosionSegment, Animation<OldTourianWallExplosionSegment>> AllAnimations { get; } = new Dictionary<OldTourianWallExplosionSegment, Animation<OldTourianWallExplosionSegment>>
    {
        [OldTourianWallExplosionSegment.Start] = new(
        [
            AllSegments.Whole(OldTourianWallExplosionSegment.Start),
            AllSegments.Whole(OldTourianWallExplosionSegment.Burst),
            AllSegments.Whole(OldTourianWallExplosionSegment.Deletion),
        ], AnimationEnd.Holds),
    };
    /// <summary>
    /// Evaluated during static initialization after AllSegments and AllAnimations, so this type is
    /// marked in StateGraphCatalogInitializations only once both catalog tables already hold
    /// values.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(OldTourianWallExplosionAnimation));
    private protected override IUnpausedAnimationPlay<OldTourianWallExplosionSegment, EnemyProjectileFrameId, OldTourianWallExplosionCue> Segments => AllSegments;
    /// <summary>
    /// Passes frames through unchanged, because the segment frames are already
    /// EnemyProjectileFrameId values.
    /// </summary>
    private protected override EnemyProjectileFrameId Present(EnemyProjectileFrameId frame) => frame;

    /// <summary>
    /// Writes the base class state first and this type's own part second. The reader constructor
    /// follows the same order, base(__reader, __restore) and then Fields(0), so the two sides must
    /// change together.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTypedAnimation_3(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(IStateGraphWriter __writer)
    {
        // The count is zero because the class adds no saved fields. It is still written so that it
        // lines up with the reader's Fields(0).
        __writer.Fields(0);
    }
    /// <summary>
    /// There is nothing to visit here, because the class holds no fields of its own.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTypedAnimation_3(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(__visitor);
    }
    [SetsRequiredMembers]
    private OldTourianWallExplosionAnimation(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        // Announces the new instance to the reader after the base state is read and before this
        // type's own field block is consumed.
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result means this type has already begun registering in this registry. Returning
        // early keeps repeat calls from registering it and its dependencies again.
        if (!__registry.Begin(typeof(OldTourianWallExplosionAnimation)))
        {
            return;
        }
        // Supplies the write, create and visit callbacks. Creation passes a default
        // StateGraphRestore, and the final null means no layout string is given, unlike the beat
        // record's node.
        __registry.Node<OldTourianWallExplosionAnimation>(new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionAnimation", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(__writer),
            __reader => new OldTourianWallExplosionAnimation(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionAnimation(__visitor),
            null);
        __registry.Enum<OldTourianWallExplosionSegment>(new("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment", Array.Empty<Type>()), false);
        __registry.Enum<EnemyProjectileFrameId>(new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId", Array.Empty<Type>()), false);
        __registry.Enum<OldTourianWallExplosionCue>(new("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue", Array.Empty<Type>()), false);
        // Registers the base class and the generic types behind AllSegments and AllAnimations, so
        // the graph can describe everything reachable from this node and from its catalog.
        EnemyProjectileTypedAnimation<OldTourianWallExplosionSegment, EnemyProjectileFrameId, OldTourianWallExplosionCue>.__StateRegister(__registry);
        __registry.Enum<OldTourianWallExplosionSegment>(new("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment", Array.Empty<Type>()), false);
        __registry.Enum<EnemyProjectileFrameId>(new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId", Array.Empty<Type>()), false);
        __registry.Enum<OldTourianWallExplosionCue>(new("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue", Array.Empty<Type>()), false);
        UnpausedAnimationSegments<OldTourianWallExplosionSegment, EnemyProjectileFrameId, OldTourianWallExplosionCue>.__StateRegister(__registry);
        Animation<OldTourianWallExplosionSegment>.__StateRegister(__registry);
        __registry.Map<OldTourianWallExplosionSegment, Animation<OldTourianWallExplosionSegment>>();
        __registry.Enum<OldTourianWallExplosionSegment>(new("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment", Array.Empty<Type>()), false);
        Animation<OldTourianWallExplosionSegment>.__StateRegister(__registry);
        __registry.Map<OldTourianWallExplosionSegment, Animation<OldTourianWallExplosionSegment>>();
        __registry.Enum<EnemyProjectileFrameId>(new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId", Array.Empty<Type>()), false);
        __registry.Enum<OldTourianWallExplosionCue>(new("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue", Array.Empty<Type>()), false);
        UnpausedAnimationSegments<OldTourianWallExplosionSegment, EnemyProjectileFrameId, OldTourianWallExplosionCue>.__StateRegister(__registry);
        // Exposes the two static tables by name. Each lambda reads its property only when invoked.
        __registry.Catalog(typeof(OldTourianWallExplosionAnimation), new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionAnimation", Array.Empty<Type>()), new StateGraphCatalogMember[]
        {
            new("AllAnimations", () => AllAnimations),
            new("AllSegments", () => AllSegments),
        });
    }
}

internal readonly partial record struct OldTourianWallExplosionBeat(EnemyProjectileFrameId Frame, int Duration) : IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        // Both the interface method and direct static calls go through the same registration path.
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(OldTourianWallExplosionBeat)))
        {
            return;
        }
        // The layout string lists the two constructor arguments in parentheses and the two
        // properties, each with its type, and so matches the four StateGraphField keys declared
        // below.
        __registry.Node<OldTourianWallExplosionBeat>(new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat", Array.Empty<Type>()), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(__writer), __reader => new OldTourianWallExplosionBeat(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(__visitor),
            "SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat{(Frame):SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId;(Duration):int;Frame:SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId;Duration:int;}");
        __registry.Enum<EnemyProjectileFrameId>(new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId", Array.Empty<Type>()), false);
    }
    /// <summary>
    /// These field keys are created once and reused by every write, instead of being rebuilt for
    /// each beat.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_0 = new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat", "Frame");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_1 = new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat", "Duration");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_0 = new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat", "(Frame)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_1 = new("SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat", "(Duration)");
    /// <summary>
    /// Writes the constructor-argument block and then the property block, so Frame and Duration
    /// each appear twice. For example, a beat with frame F and duration 4 writes (Frame)=F and
    /// (Duration)=4, followed by Frame=F and Duration=4.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_0);
        // Frame goes through WriteEnum, which relies on the EnumProjectileFrameId enum registered
        // in __StateRegister.
        __writer.WriteEnum(Frame);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_1);
        __writer.WriteScalar(Duration);
        __StateWriteOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_0);
        __writer.WriteEnum(Frame);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat_1);
        __writer.WriteScalar(Duration);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(IStateGraphVisitor __visitor)
    {
    }
    /// <summary>
    /// Frame is an enum and Duration an int, so there are no references to visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_OldTourianWall_OldTourianWallExplosionBeat(__visitor);
    }
}
