/*
 * Drives the short-lived effect projectiles of the statue unlock sequence: descent dust, eye
 * glows, souls, tails, particles and splashes. Every spawn asks the projectile engine for a
 * projectile that uses this object as its behavior, hands it to the entrance statue through
 * HoldSceneProjectile, and then positions it. Per-frame movement comes through Move, which looks
 * the motion value up in a lazily built table and runs one of three handlers: splash pinning,
 * particle falling or soul rising. Starting motions per kind come from StartingMotions, which is
 * passed to the base class. Release cues from the base animation can play a sound, sustain the
 * earthquake, or spawn a particle or tail from the cueing projectile. The state-graph members save
 * and restore the six injected references after the base class's state.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// Each value has exactly one handler in MoveForTourianStatueEffectMotion. A new value needs a
/// matching table entry there.
/// </summary>
internal enum TourianStatueEffectMotion {
    SplashHolding,
    ParticleFalling,
    SoulRising,
}

internal sealed partial class TourianUnlockBehavior :
    TourianStatueProjectileBehavior<TourianStatueEffectMotion>, IStateGraphNode {
    /// <summary>
    /// Maps each projectile kind to its first motion for the base class. Eye glow, tail and descent
    /// dust are mapped to null, so none of the three handlers in this class starts for them.
    /// </summary>
    private static readonly Dictionary<RoomEnemyProjectileKind, TourianStatueEffectMotion?>
        StartingMotions = new() {
            [RoomEnemyProjectileKind.TourianStatueSplash] =
                TourianStatueEffectMotion.SplashHolding,
            [RoomEnemyProjectileKind.TourianStatueParticle] =
                TourianStatueEffectMotion.ParticleFalling,
            [RoomEnemyProjectileKind.TourianStatueSoul] =
                TourianStatueEffectMotion.SoulRising,
            [RoomEnemyProjectileKind.TourianStatueEyeGlow] = null,
            [RoomEnemyProjectileKind.TourianStatueTail] = null,
            [RoomEnemyProjectileKind.TourianStatueDescentDust] = null,
        };

    /// <summary>
    /// These collaborators are supplied by the constructor and by the restore constructor, and are
    /// saved by the state writer in declaration order.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly ITourianStatueRoom _statueRoom;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyAudioQueue _audio;
    private readonly TourianEntranceStatueBehavior _statue;
    /// <summary>
    /// Cache for the motion dispatch table. It is null until the first Move. It is not part of the
    /// saved state, so after a restore it is rebuilt on demand.
    /// </summary>
    private IdentityTable<TourianStatueEffectMotion,
        Action<EnemyProjectileMotionContext>>? _moveForTourianStatueEffectMotion;
    internal TourianUnlockBehavior(
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        RoomEarthquake earthquake,
        EnemyAudioQueue audio,
        TourianEntranceStatueBehavior statue,
        ITourianStatueRoom statueRoom)
        : base(StartingMotions) {
        _room = room;
        // Only the statue room is null-checked here. The other references are stored as given.
        _statueRoom = Ensure.NotNull(statueRoom);
        _projectiles = projectiles;
        _earthquake = earthquake;
        _audio = audio;
        _statue = statue;
    }
    /// <summary>
    /// Read from the statue room on every access, so splashes and water-crossing tests follow the
    /// current surface height.
    /// </summary>
    private int WaterSurface => _statueRoom.WaterSurface;
    /// <summary>
    /// Passes the surface and the projectile's whole Y to LiesBefore. DropTourianStatueParticle
    /// uses only the change in this result between before and after a move.
    /// </summary>
    private bool IsBelowWaterSurface(EnemyProjectile projectile) =>
        DistanceAcrossRoomEdge.LiesBefore(WaterSurface, projectile.Position.Y.Whole);

    /// <summary>
    /// Asks for four dust projectiles, all with the same anchor. A null allocation is skipped
    /// without retrying, so fewer than four may appear.
    /// </summary>
    internal void SpawnTourianDescentDust() {
        for (int index = 0; index < 4; index++) {
            EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.TourianStatueDescentDust,
                Effects,
                _statue.SceneGraphics,
                new ChozoTourianDustAnimation(ChozoTourianDustAnimations.TourianDescentDust));
            if (projectile is not null) {
                _statue.HoldSceneProjectile(projectile);
                projectile.Anchor = TourianStatueSequenceDefinitions.DescentDustAnchor;
            }
        }
    }
    /// <summary>
    /// The statue shows the eye's glow shade only if the projectile was allocated. A failed
    /// allocation leaves the statue unchanged.
    /// </summary>
    public void SpawnTourianEyeGlow(TourianStatueEye eye) {
        if (SpawnAtStatueEye(
                RoomEnemyProjectileKind.TourianStatueEyeGlow,
                TourianStatueProjectileSegment.EyeGlow,
                eye) is null) {
            return;
        }
        _statue.ShowEyeGlow(eye.Glow);
    }

    /// <summary>
    /// Only the Y velocity is set, to LaunchSpeed. RaiseTourianStatueSoul then changes it every
    /// frame.
    /// </summary>
    public void SpawnTourianSoul(TourianStatueEye eye) {
        EnemyProjectile? projectile = SpawnAtStatueEye(
            RoomEnemyProjectileKind.TourianStatueSoul,
            TourianStatueProjectileSegment.Soul,
            eye);
        if (projectile is null) {
            return;
        }
        projectile.Velocity = projectile.Velocity.WithY(TourianStatueSoulDefinitions.LaunchSpeed);
    }

    /// <summary>
    /// Shared spawn path for eye effects. It allocates with an animation that starts at the given
    /// segment, registers the projectile with the statue, and then moves its whole position onto
    /// the eye. It returns null when the engine has no projectile to give. The eye is checked
    /// before allocating.
    /// </summary>
    private EnemyProjectile? SpawnAtStatueEye(
        RoomEnemyProjectileKind kind,
        TourianStatueProjectileSegment start,
        TourianStatueEye eye) {
        Ensure.NotNull(eye);
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            kind,
            Effects,
            _statue.SceneGraphics,
            new TourianStatueProjectileAnimation(this, start));
        if (projectile is null) {
            return null;
        }
        _statue.HoldSceneProjectile(projectile);
        projectile.Position = projectile.Position.WithWhole(eye.Position);
        return projectile;
    }

    /// <summary>
    /// Called when a falling particle crosses the water line. It copies the particle's position and
    /// then overrides Y.
    /// </summary>
    private void SpawnTourianSplash(EnemyProjectile parent) {
        EnemyProjectile? projectile = SpawnAtParent(
            parent, RoomEnemyProjectileKind.TourianStatueSplash,
            TourianStatueProjectileSegment.Splash);
        if (projectile is null) {
            return;
        }
        // Places the splash at WaterSurface - 4; for example, a surface at 200 gives Y 196.
        // HoldTourianStatueSplash keeps reapplying this offset every frame.
        projectile.Position = projectile.Position.WithWholeY(WaterSurface - 4);
    }

    private void SpawnTourianParticle(EnemyProjectile parent) {
        EnemyProjectile? projectile = SpawnAtParent(
            parent,
            RoomEnemyProjectileKind.TourianStatueParticle,
            TourianStatueProjectileSegment.Particle);
        if (projectile is null) {
            return;
        }
        // The random sample from the LaunchAngle field is shifted down by 32 and wrapped into
        // angle range. A sample of 40 gives 8, and a sample of 10 gives -22 before wrapping.
        TrigonometryAngle launchAngle = TrigonometryAngle.Wrapped(
            RandomSampleFieldSelections.Next(
                _room.Random,
                TourianStatueParticleDefinitions.LaunchAngle) - 32);
        // X takes the sine of the angle at scale 1.
        projectile.Velocity = projectile.Velocity.WithX(
            Trigonometry.SineVelocity(launchAngle, 1));
        // Y uses the angle turned back a quarter turn, making it the perpendicular component, at
        // scale 4. The launch is therefore stronger vertically than horizontally.
        projectile.Velocity = projectile.Velocity.WithY(
            Trigonometry.SineVelocity(launchAngle - TrigonometryAngle.QuarterTurn, 4));
    }

    /// <summary>
    /// The tail needs only the parent's position, so the returned projectile is discarded.
    /// </summary>
    private void SpawnTourianTail(EnemyProjectile parent) =>
        SpawnAtParent(parent, RoomEnemyProjectileKind.TourianStatueTail,
            TourianStatueProjectileSegment.Tail);

    /// <summary>
    /// Same flow as SpawnAtStatueEye, but the new projectile starts at the parent projectile's
    /// whole position instead of at an eye.
    /// </summary>
    private EnemyProjectile? SpawnAtParent(
        EnemyProjectile parent,
        RoomEnemyProjectileKind kind,
        TourianStatueProjectileSegment start) {
        Ensure.NotNull(parent);
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            kind,
            Effects,
            _statue.SceneGraphics,
            new TourianStatueProjectileAnimation(this, start));
        if (projectile is null) {
            return null;
        }
        _statue.HoldSceneProjectile(projectile);
        projectile.Position = projectile.Position.WithWhole(parent.Position.Whole);
        return projectile;
    }

    /// <summary>
    /// Reapplied every frame, so the splash stays pinned four units off the current water surface
    /// even if the surface moves.
    /// </summary>
    private void HoldTourianStatueSplash(EnemyProjectile projectile) =>
        projectile.Position = projectile.Position.WithWholeY(WaterSurface - 4);
    /// <summary>
    /// Moves first by the current Y velocity and only then subtracts RiseAcceleration, so each
    /// frame's change in velocity takes effect on the next frame's step. For a velocity v, the next
    /// step is v - RiseAcceleration. The soul is deleted once its whole Y passes LiesBeforeRoom.
    /// </summary>
    private static void RaiseTourianStatueSoul(EnemyProjectile projectile) {
        projectile.Position = projectile.Position
            .AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
        projectile.Velocity = projectile.Velocity
            .WithY(projectile.Velocity.Y - TourianStatueSoulDefinitions.RiseAcceleration);
        if (OffRoomPlaces.LiesBeforeRoom(projectile.Position.Y.Whole)) {
            projectile.Delete();
        }
    }

    /// <summary>
    /// Samples the water test before and after the move. A crossing in either direction spawns one
    /// splash, which takes the particle's position and has its Y pinned at the water line.
    /// </summary>
    private void DropTourianStatueParticle(EnemyProjectile projectile) {
        bool wasBelowWater = IsBelowWaterSurface(projectile);
        projectile.Position = projectile.Position.Advance(
            projectile.Velocity.ToDisplacement());
        bool isBelowWater = IsBelowWaterSurface(projectile);
        if (wasBelowWater != isBelowWater) {
            SpawnTourianSplash(projectile);
        }
        // The particle is deleted once its signed whole Y reaches 256. Returning here skips the
        // gravity update for that final frame.
        if (OffRoomPlaces.Signed(projectile.Position.Y.Whole) >= 256) {
            projectile.Delete();
            return;
        }
        // Gravity is added after the move, so a velocity change first shows on the next frame.
        projectile.Velocity = projectile.Velocity
            .WithY(projectile.Velocity.Y + TourianStatueParticleDefinitions.Gravity);
    }

    /// <summary>
    /// The behavior object passed to every allocation in this class, so the engine calls back into
    /// Move and RunReleaseCue here.
    /// </summary>
    internal EnemyProjectileBehavior Effects => this;

    /// <summary>
    /// Built on first access and reused after that. Each entry forwards the context's projectile to
    /// one handler.
    /// </summary>
    private IdentityTable<TourianStatueEffectMotion,
        Action<EnemyProjectileMotionContext>>
        MoveForTourianStatueEffectMotion => _moveForTourianStatueEffectMotion ??= new(
        new Dictionary<TourianStatueEffectMotion, Action<EnemyProjectileMotionContext>> {
            [TourianStatueEffectMotion.SplashHolding] = context =>
                HoldTourianStatueSplash(context.Projectile),
            [TourianStatueEffectMotion.ParticleFalling] = context =>
                DropTourianStatueParticle(context.Projectile),
            [TourianStatueEffectMotion.SoulRising] = context =>
                RaiseTourianStatueSoul(context.Projectile),
        });

    /// <summary>
    /// Looks up the handler for the motion and runs it on the given context.
    /// </summary>
    internal override void Move(
        EnemyProjectileMotionContext context,
        TourianStatueEffectMotion motion) =>
        MoveForTourianStatueEffectMotion[motion](context);

    /// <summary>
    /// Only Signal cues of the four kinds below are handled here, and each handled cue returns at
    /// once. Any other Signal kind breaks out of the switch, and every non-Signal cue goes to the
    /// base implementation.
    /// </summary>
    private protected override void RunReleaseCue(
        EnemyProjectile projectile,
        TourianStatueProjectileCue cue) {
        switch (cue) {
            case TourianStatueProjectileCue.Signal { Kind: TourianStatueProjectileCueKind style }:
                switch (style) {
                    case TourianStatueProjectileCueKind.PlayReleaseSound:
                        _audio.QueueEnemySound(
                            EnemySound.TourianStatueParticle,
                            SoundRequestPriority.Normal);
                        return;
                    case TourianStatueProjectileCueKind.Earthquake:
                        // Sustains the room earthquake using ReleaseEarthquake from the sequence
                        // definitions.
                        _earthquake.Sustain(
                            TourianStatueSequenceDefinitions.ReleaseEarthquake);
                        return;
                    case TourianStatueProjectileCueKind.SpawnParticle:
                        // The new particle starts at the cueing projectile's position.
                        SpawnTourianParticle(projectile);
                        return;
                    case TourianStatueProjectileCueKind.SpawnTail:
                        SpawnTourianTail(projectile);
                        return;
                }
                break;
        }
        base.RunReleaseCue(projectile, cue);
    }
    /// <summary>
    /// Forwards to the static registration, so describing an instance registers the whole type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    /// <summary>
    /// Hides the base's static registration with new. When Begin succeeds, it records the node's
    /// write, restore and visit callbacks, the enum and dictionary types that StartingMotions uses,
    /// and the base registration, and catalogs StartingMotions under its field name.
    /// </summary>
    internal new static void __StateRegister(IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior))) return;
        __registry.Node<global::SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(__writer),
            static __reader => new global::SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior(__reader, default(StateGraphRestore)),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(__visitor));
        __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion"), false);
        global::SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileBehavior<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind>(new StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind"), false);
        __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion"), false);
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind, global::System.Nullable<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>>();
        __registry.Enum<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind>(new StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind"), false);
        __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion"), false);
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind, global::System.Nullable<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>>();
        __registry.Catalog(typeof(global::SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior), new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior"), new StateGraphCatalogMember("StartingMotions", static () => StartingMotions));
    }
    /// <summary>
    /// Field descriptors numbered 0 to 5, keyed by class and field name. Write, visit and read all
    /// use them in the same order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_0 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior", "_room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_1 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior", "_statueRoom");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_2 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior", "_projectiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_3 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior", "_earthquake");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_4 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior", "_audio");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_5 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior", "_statue");
    /// <summary>
    /// Runs during static initialization of the type and marks its catalog as initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior));
    /// <summary>
    /// Writes the base class's state first and then this class's own fields. The restore
    /// constructor mirrors this by running the base reader constructor first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(IStateGraphWriter __writer) {
        __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Tourian_TourianStatueProjectileBehavior_1(__writer);
        __StateWriteOwn_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(IStateGraphWriter __writer) {
        // The count of 6 must match Fields(6) in the restore constructor, and the field order must
        // stay the same in both.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_0);
        __writer.Write(_room);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_1);
        __writer.Write(_statueRoom);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_2);
        __writer.Write(_projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_3);
        __writer.Write(_earthquake);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_4);
        __writer.Write(_audio);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_5);
        __writer.Write(_statue);
    }
    /// <summary>
    /// Visits the same six references in the same order as the writer.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_0, _room);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_1, _statueRoom);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_2, _projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_3, _earthquake);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_4, _audio);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_5, _statue);
    }
    private void __StateVisit_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(IStateGraphVisitor __visitor) {
        __StateVisit_SuperMetroid_Core_Areas_Tourian_TourianStatueProjectileBehavior_1(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior(__visitor);
    }
    /// <summary>
    /// Restore constructor. It reports this to the reader before reading any field, then reads the
    /// six references in the writer's order. The dispatch cache stays null until first use.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private TourianUnlockBehavior(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore) {
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_0);
        _room = __reader.Read<EnemyRoomBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_1);
        _statueRoom = __reader.Read<ITourianStatueRoom>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_2);
        _projectiles = __reader.Read<EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_3);
        _earthquake = __reader.Read<RoomEarthquake>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_4);
        _audio = __reader.Read<EnemyAudioQueue>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_TourianUnlockBehavior_5);
        _statue = __reader.Read<TourianEntranceStatueBehavior>();
    }
}
