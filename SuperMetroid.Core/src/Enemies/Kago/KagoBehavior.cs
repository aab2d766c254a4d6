/*
 * Runs the Kago enemy and the bug projectiles it releases. Each shot on a Kago shakes the room,
 * switches its animation from slow to fast on the first hit, counts the hit, deletes the Kago and
 * records a kill once hits exceed its HitCount setting, and spawns one bug. The nested BugBehavior
 * drives every bug through Waiting, Jumping and Falling motions, while animation cues start jumps,
 * restart idling, spawn drops or delete the bug. Per-bug state, meaning the source Kago place and
 * wait countdowns, lives in Bugs and is registered before the motion starts, because every motion
 * step and cue reads it through Bugs.Of. Both classes write, read and visit their fields through
 * the state graph, so a saved session can rebuild them.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Kago;

/// <summary>
/// Kago enemy family behavior: main Kago enemy plus its projectile (bug).
/// </summary>
/// <rom>-</rom>
internal sealed partial class KagoBehavior : IEnemySpecies, IEnemySpawnFactory<KagoSpawnSettings>, IStateGraphNode
{
    /// <summary>
    /// Supplies the room's random number source; reads from it advance shared random state, so
    /// their order affects later results.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Allocates the bug projectiles released when a Kago is shot.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    /// <summary>
    /// Started on every shot taken by a Kago, including the one that kills it.
    /// </summary>
    private readonly RoomEarthquake _earthquake;
    /// <summary>
    /// Receives the kill record when a Kago's hit count runs out.
    /// </summary>
    private readonly EnemyRoomStatus _roomStatus;

    /// <summary>Places or restores one Kago entity using the behavior-owned state.</summary>
    /// <rom>-</rom>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, KagoSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.PlacedOnly(new KagoEntity(this, occupant, place, common, settings));

    /// <summary>Enemy definitions handled by this behavior.</summary>
    /// <rom>-</rom>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Kago];

    #region Kago (§133.5)

    /// <summary>
    /// Builds one BugBehavior per KagoBehavior, and every bug spawned by any Kago handled here
    /// shares it. The audio queue and drop service are passed only to the bug behavior, since the
    /// Kago itself never plays sounds or spawns drops directly.
    /// </summary>
    internal KagoBehavior(
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        RoomEarthquake earthquake,
        EnemyDeathsAndDrops deathsAndDrops,
        EnemyRoomStatus roomStatus,
        EnemyAudioQueue audio)
    {
        _room = room;
        _projectiles = projectiles;
        _earthquake = earthquake;
        _roomStatus = roomStatus;
        Bug = new BugBehavior(room, audio, deathsAndDrops);
    }

    /// <summary>Returns the typed state for a new Kago.</summary>
    internal static KagoEnemyState InitializeKago(RoomEnemyPlace place)
    {
        // The Animates flag is set so the place's animation clock is advanced; playback starts on
        // the Slow segment, and only the first shot changes it to Fast.
        KagoEnemyState state = new();
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        state.Playback = EnemyAnimationPlayback.Start(place, KagoAnimations.StartingWith(KagoSegment.Slow));
        return state;
    }

    /// <summary>Applies Kago common-shot damage state changes.</summary>
    internal void ResolveKagoShotAfterCommon(
        RoomEnemyOccupant occupant,
        KagoSpawnSettings kagoSpawnSettings,
        RoomEnemyPlace place,
        KagoEnemyState state)
    {
        _earthquake.Start(KagoDefinitions.ShotQuake, KagoDefinitions.ShotQuakeDuration);
        // Only the first hit restarts the animation on the Fast segment; later hits leave the
        // running playback alone, so repeated shots do not keep resetting it.
        if (state.HitsTaken == 0)
        {
            state.Playback = new AnimationPlayback<KagoSegment>(KagoAnimations.StartingWith(KagoSegment.Fast), AnimationPlace.StartOfAnimation);
            // Forces the animation clock to report expiry on the next update, so
            // AdvanceKagoTypedAnimation shows the Fast segment at once instead of waiting out the
            // old frame.
            place.AnimationClock.StepOnNextUpdate();
        }

        // HitsTaken is incremented before the comparison, so with HitCount 3 the fourth shot
        // (HitsTaken becomes 4) deletes the Kago. The Deleted check keeps a further shot on an
        // already deleted Kago from recording a second kill.
        if (++state.HitsTaken > kagoSpawnSettings.HitCount && !place.Presence.HasAny(EnemyPresence.Deleted))
        {
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
            _roomStatus.RecordKill();
        }

        // A bug is spawned on every shot, including the killing one, after the deletion check.
        SpawnKagoBug(occupant, place);
    }

    /// <summary>Applies the Kago bomb difference after the common response.</summary>
    internal static EnemyBombReaction KagoBombReaction(System.Action<EnemyBombHitContext> afterCommon)
        => new() { AfterCommon = afterCommon };

    /// <summary>
    /// Shared bug behavior that owns the motion, cue and per-bug state for every bug released by
    /// Kagos handled here.
    /// </summary>
    internal BugBehavior Bug { get; }

    /// <summary>Advances one Kago animation frame.</summary>
    internal static void AdvanceKagoTypedAnimation(RoomEnemyPlace place, KagoEnemyState state)
    {
        // Playback moves on only when the current frame's timer has run out; otherwise the frame
        // stays on screen.
        if (!place.AnimationClock.Expire())
            return;
        // Playback is copied to a local so it can be passed by ref, then written back so the
        // advanced position is kept.
        AnimationPlayback<KagoSegment> playback = state.Playback;
        EnemyAnimationPlayback.PlaySilently(place, KagoAnimations.Segments, ref playback);
        state.Playback = playback;
    }

    /// <summary>Applies the Kago projectile-shot difference after the common response.</summary>
    internal static EnemyShotReaction KagoShotReaction(System.Action<EnemyShotHitContext> afterCommon)
        => new() { AfterCommon = afterCommon };

    /// <summary>
    /// Called for every shot taken by a Kago. It allocates a bug in the Waiting segment at the
    /// Kago's whole-pixel position, seeds its wait and sound countdowns from one random read, and
    /// starts its Waiting motion.
    /// </summary>
    internal void SpawnKagoBug(RoomEnemyOccupant occupant, RoomEnemyPlace source)
    {
        EnemyProjectile? bug = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.KagoBug, Bug, SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new KagoBugProjectileAnimation(Bug, KagoBugProjectileSegment.Waiting));
        // The allocator can return null, and then no bug appears and no random number is consumed.
        if (bug is null)
            return;

        // Only the whole-pixel part is copied from the Kago; WithWhole leaves the bug's fractional
        // part as it was.
        bug.Position = bug.Position.WithWhole(source.Position.Whole);
        // The wait is at least 2 updates; for example, if FirstIdleFrames gives 5, GroundWait
        // lasts 7 updates and SoundDelay lasts 10, so the sound comes 3 updates after the wait
        // ends.
        int bugFirstWaitDelta = 2 + KagoDefinitions.FirstIdleFrames.Of(ReadKagoRandomNumber());
        Bug.Bugs.Start(bug, new KagoBugState(source)
        {
            GroundWait = UpdateCountdown.Lasting(bugFirstWaitDelta),
            SoundDelay = UpdateCountdown.Lasting(bugFirstWaitDelta + 3)
        });
        bug.StartMotion(Bug, KagoBugMotion.Waiting);
    }

    /// <summary>
    /// Once a bug is 23 or more whole pixels from its source Kago horizontally, it starts blocking
    /// Samus's projectiles; with the Kago at x=100, a bug at x=123 qualifies and one at x=122 does
    /// not. Nothing here clears the flag again.
    /// </summary>
    private static void EnableKagoBugShotCollisionWhenSeparated(BugBehavior owner, EnemyProjectile projectile)
    {
        if (System.Math.Abs(owner.Bugs.Of(projectile).Source.Position.X.Whole - projectile.Position.X.Whole) >= 23)
            projectile.BlocksSamusProjectiles = true;
    }

    /// <summary>
    /// Switches the motion and the animation together, so the falling visuals always match the
    /// falling physics.
    /// </summary>
    private static void BeginKagoBugFall(BugBehavior owner, EnemyProjectile projectile)
    {
        projectile.StartMotion(owner, KagoBugMotion.Falling);
        projectile.StartAnimation(new KagoBugProjectileAnimation(owner, KagoBugProjectileSegment.Falling));
    }

    private int ReadKagoRandomNumber()
        => _room.Random.Read();

    #endregion
    #region Bug (§142.5)

    internal sealed partial class BugBehavior : EnemyProjectileMotionBehavior<KagoBugMotion>, IEnemyProjectileCues<KagoBugProjectileCue>, IStateGraphNode
    {
        /// <summary>
        /// Room binding used only for random reads when a bug jumps or restarts idling.
        /// </summary>
        private EnemyRoomBinding room;
        /// <summary>
        /// Queue that receives the bug sound when a bug's SoundDelay runs out.
        /// </summary>
        private EnemyAudioQueue audio;
        /// <summary>
        /// Spawns the drop when a bug's SpawnDrop cue runs.
        /// </summary>
        private EnemyDeathsAndDrops deathsAndDrops;

        /// <summary>
        /// Per-bug state keyed by projectile. KagoBehavior.SpawnKagoBug fills it through Start, and
        /// every motion step and cue reads it through Of.
        /// </summary>
        internal EnemyProjectileStates<KagoBugState> Bugs { get; }

        internal BugBehavior(EnemyRoomBinding room, EnemyAudioQueue audio, EnemyDeathsAndDrops deathsAndDrops)
        {
            this.room = room;
            this.audio = audio;
            this.deathsAndDrops = deathsAndDrops;
            Bugs = new EnemyProjectileStates<KagoBugState>();
        }

        /// <summary>
        /// Animation the bug switches to when it is shot.
        /// </summary>
        internal override EnemyProjectileAnimation ShotAnimation()
            => new KagoBugProjectileAnimation(this, KagoBugProjectileSegment.Shot);

        #region Motion

        /// <summary>
        /// Built once on first access through the field-backed property, then reused; it maps each
        /// motion to the step that runs for it on each update.
        /// </summary>
        private IdentityTable<KagoBugMotion, System.Action<EnemyProjectileMotionContext>> MoveForKagoBugMotion => field ??= new IdentityTable<KagoBugMotion, System.Action<EnemyProjectileMotionContext>>(new Dictionary<KagoBugMotion, System.Action<EnemyProjectileMotionContext>>
        {
            [KagoBugMotion.Waiting] = (context) => RunKagoBugIdle(context.Projectile),
            [KagoBugMotion.Jumping] = (context) => RunKagoBugJumping(context.Projectile, context.Level),
            [KagoBugMotion.Falling] = (context) => RunKagoBugFalling(context.Projectile, context.Level)
        });
        /// <summary>
        /// Runs one update of the bug's current motion by looking up its handler in the motion
        /// table.
        /// </summary>
        internal override void Move(EnemyProjectileMotionContext context, KagoBugMotion motion)
            => MoveForKagoBugMotion[motion](context);

        #endregion

        /// <summary>
        /// Animation cues arrive here with Samus's state, which only the drop cue uses.
        /// </summary>
        public void RunCue(EnemyProjectileCueContext context, KagoBugProjectileCue cue) => ApplyKagoBugCue(context.Projectile, cue, context.Samus);

        #region Cues

        /// <summary>
        /// Built once on first access; maps each cue kind to its action. Delete removes the bug
        /// directly without touching its entry in Bugs.
        /// </summary>
        private IdentityTable<KagoBugProjectileCueKind, System.Action<EnemyProjectile, SamusState>> ApplyKagoBugCueForKagoBugProjectileCueKind => field ??= new IdentityTable<KagoBugProjectileCueKind, System.Action<EnemyProjectile, SamusState>>(new Dictionary<KagoBugProjectileCueKind, System.Action<EnemyProjectile, SamusState>>
        {
            [KagoBugProjectileCueKind.StartJump] = (projectile, samus) => StartKagoBugJump(projectile),
            [KagoBugProjectileCueKind.StartIdle] = (projectile, samus) => StartKagoBugIdle(projectile),
            [KagoBugProjectileCueKind.SpawnDrop] = (projectile, samus) => RequestKagoBugDrop(projectile, samus),
            [KagoBugProjectileCueKind.Delete] = (projectile, samus) => projectile.Delete()
        });
        private void ApplyKagoBugCue(EnemyProjectile projectile, KagoBugProjectileCue cue, SamusState samus)
            => ApplyKagoBugCueForKagoBugProjectileCueKind[cue.Kind](projectile, samus);

        #region Logic

        /// <summary>
        /// Queues the bug sound when SoundDelay's StepEnds reports that it has run out. It is
        /// called from every motion step and from the jump cue, so the countdown advances on all of
        /// those paths.
        /// </summary>
        private void StepKagoBugSound(EnemyProjectile projectile)
        {
            if (Bugs.Of(projectile).SoundDelay.StepEnds())
                audio.QueueEnemySound(EnemySoundEffectDefinitions.KagoBugSoundEffect, SoundRequestPriority.Normal);
        }

        /// <summary>
        /// While the bug waits on the ground it still ticks its sound and separation check. When
        /// GroundWait finishes, it holds still and plays the JumpStart animation; the jump itself
        /// starts only when a StartJump cue runs StartKagoBugJump.
        /// </summary>
        private void RunKagoBugIdle(EnemyProjectile projectile)
        {
            StepKagoBugSound(projectile);
            EnableKagoBugShotCollisionWhenSeparated(this, projectile);
            if (!Bugs.Of(projectile).GroundWait.Count())
                return;

            projectile.StartAnimation(new KagoBugProjectileAnimation(this, KagoBugProjectileSegment.JumpStart));
            projectile.HoldStill();
        }

        /// <summary>
        /// Moves horizontally first, then vertically, and then applies gravity. Any branch that
        /// switches to Falling returns at once, so gravity is skipped on that update.
        /// </summary>
        private void RunKagoBugJumping(EnemyProjectile projectile, RoomLevelData level)
        {
            StepKagoBugSound(projectile);
            EnableKagoBugShotCollisionWhenSeparated(this, projectile);
            if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
            {
                // A horizontal block clears the sideways speed and gives the starting fall speed,
                // so the bug drops straight down from the wall.
                projectile.Velocity = new PixelVelocity<RoomPixels>(SignedEightEight.Zero, KagoDefinitions.BugFallStartSpeed);
                BeginKagoBugFall(this, projectile);
                return;
            }
            if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
            {
                // A vertical block keeps the sideways speed but replaces the upward speed with the
                // starting fall speed.
                projectile.Velocity = projectile.Velocity.WithY(KagoDefinitions.BugFallStartSpeed);
                BeginKagoBugFall(this, projectile);
                return;
            }

            // Gravity is added after both moves; once the vertical speed is no longer negative,
            // the bug is at or past its apex and switches to Falling.
            projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + KagoDefinitions.BugGravity);
            if (!projectile.Velocity.Y.IsNegative)
                BeginKagoBugFall(this, projectile);
        }

        /// <summary>
        /// Like the jumping step but without the apex check. A wall only clears the sideways speed
        /// and the bug keeps falling; a vertical block lands it.
        /// </summary>
        private void RunKagoBugFalling(EnemyProjectile projectile, RoomLevelData level)
        {
            StepKagoBugSound(projectile);
            EnableKagoBugShotCollisionWhenSeparated(this, projectile);
            if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
            {
                projectile.Velocity = projectile.Velocity.WithX(SignedEightEight.Zero);
                return;
            }
            if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
            {
                // Landing stops movement and plays the Landed animation, and that animation's cues
                // decide whether the bug idles again, drops something or is deleted.
                projectile.HoldStill();
                projectile.StartAnimation(new KagoBugProjectileAnimation(this, KagoBugProjectileSegment.Landed));
                return;
            }

            // No cap is applied here, so the fall speed grows by BugGravity on each unblocked
            // update.
            projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + KagoDefinitions.BugGravity);
        }

        /// <summary>
        /// Runs from the StartJump cue rather than a motion step, so it ticks the sound countdown
        /// and the separation check itself. One random read sets both the jump height and, when
        /// needed, the direction.
        /// </summary>
        private void StartKagoBugJump(EnemyProjectile projectile)
        {
            StepKagoBugSound(projectile);
            EnableKagoBugShotCollisionWhenSeparated(this, projectile);
            int bugJumpRandomNumber = room.Random.Read();
            int bugJumpDelta = KagoDefinitions.BaseJumpSpeedPixels + KagoDefinitions.JumpHeightSteps.Of(bugJumpRandomNumber);
            // Upward movement is a negative Y velocity, so the base speed plus the random step is
            // negated here.
            projectile.Velocity = projectile.Velocity.WithY(-SignedEightEight.FromPixels(bugJumpDelta));
            int bugSourceDistance = Bugs.Of(projectile).Source.Position.X.Whole - projectile.Position.X.Whole;
            // A bug 0x30 (48) or more pixels from its Kago jumps back toward it; for example, with
            // the Kago at x=100 and the bug at x=160, the distance is -60, so it jumps left.
            // Closer than that, the shared random number picks the side.
            bool bugJumpLeft = System.Math.Abs(bugSourceDistance) >= 0x30 ? bugSourceDistance < 0 : KagoDefinitions.BugJumpsLeft.IsTakenBy(bugJumpRandomNumber);
            projectile.Velocity = projectile.Velocity.WithX(KagoDefinitions.BugHorizontalSpeed.Toward(bugJumpLeft ? HorizontalDirection.Left : HorizontalDirection.Right));
            projectile.StartMotion(this, KagoBugMotion.Jumping);
        }

        /// <summary>
        /// Runs from the StartIdle cue after a landing. It reloads GroundWait with 2 plus a random
        /// landed-idle count and returns to Waiting; SoundDelay is not reset here.
        /// </summary>
        private void StartKagoBugIdle(EnemyProjectile projectile)
        {
            int randomNumber = room.Random.Read();
            int firstIdleFrames = KagoDefinitions.LandedIdleFrames.Of(randomNumber);
            Bugs.Of(projectile).GroundWait = UpdateCountdown.Lasting(2 + firstIdleFrames);
            projectile.StartMotion(this, KagoBugMotion.Waiting);
        }

        /// <summary>
        /// The drop appears at the bug's whole-pixel position and uses the Kago definition's drop
        /// rules, with Samus's state passed along.
        /// </summary>
        private void RequestKagoBugDrop(EnemyProjectile projectile, SamusState samus)
            => deathsAndDrops.SpawnEnemyDropFromDefinition(projectile.Position.Whole, EnemyDefinitionId.Kago, samus);

        #endregion
        #endregion
        #region Generated state graph

        /// <summary>
        /// Field names under which the three constructor arguments are written ahead of the bug
        /// behavior's own state.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_0 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "(room)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_1 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "(audio)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_2 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "(deathsAndDrops)");

        /// <summary>
        /// Field names used when writing and visiting the bug behavior's members.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_0 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "Bugs");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_1 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "room");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_2 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "audio");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_3 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior", "deathsAndDrops");

        /// <summary>
        /// Writes the three constructor arguments first, then the bug behavior's own state, then
        /// each base class's state; the reading side consumes them in this same order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_0);
            __writer.Write(room);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_1);
            __writer.Write(audio);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_2);
            __writer.Write(deathsAndDrops);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileBehavior(__writer);
        }

        /// <summary>
        /// Only Bugs is written here, because the room, audio and drop references are already
        /// written as constructor arguments.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_0);
            __writer.Write(Bugs);
        }

        /// <summary>
        /// Visits all four members, including the references that are written as constructor
        /// arguments.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_0, Bugs);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_1, room);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_2, audio);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior_3, deathsAndDrops);
        }

        /// <summary>
        /// Visits the base class's children before the bug behavior's own.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(__visitor);
        }

        /// <summary>
        /// Describing the node delegates to the static registration.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Begin returning false means the type was already registered, so registration runs once
        /// and repeated or nested calls stop here.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BugBehavior))) return;
            // Registers how to write, rebuild and visit a BugBehavior; rebuilding goes through the
            // constructor that takes a state reader.
            __registry.Node<BugBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBehavior+BugBehavior"), (IStateGraphWriter __writer, BugBehavior __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(__writer), (IStateGraphReader __reader) => new BugBehavior(__reader, default(StateGraphRestore)), (BugBehavior __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Kago_KagoBehavior_BugBehavior(__visitor));
            // Also registers the per-bug state table, the motion enum and the base behavior, so
            // every type a BugBehavior writes can be read back.
            EnemyProjectileStates<KagoBugState>.__StateRegister(__registry);
            __registry.Enum<KagoBugMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugMotion"));
            EnemyProjectileMotionBehavior<KagoBugMotion>.__StateRegister(__registry);
        }

        #endregion
    }

    #endregion
    /// <summary>
    /// Field names for the six members that KagoBehavior writes, in the order they are written and
    /// read.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_0 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior", "Definitions");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_1 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior", "_room");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_2 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior", "_projectiles");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_3 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior", "_earthquake");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_4 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior", "_roomStatus");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_5 = new StateGraphField("SuperMetroid.Core.Enemies.Kago.KagoBehavior", "Bug");

    /// <summary>
    /// KagoBehavior has no constructor arguments or base state to write, so its restore order is
    /// only its own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Kago_KagoBehavior(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior(__writer);
    }

    /// <summary>
    /// The six fields written here must stay in the same order as the reads in the constructor that
    /// takes a state reader.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior(IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_0);
        __writer.Write(Definitions);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_1);
        __writer.Write(_room);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_2);
        __writer.Write(_projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_3);
        __writer.Write(_earthquake);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_4);
        __writer.Write(_roomStatus);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_5);
        __writer.Write(Bug);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_0, Definitions);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_1, _room);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_2, _projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_3, _earthquake);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_4, _roomStatus);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_5, Bug);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Kago_KagoBehavior(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Kago_KagoBehavior(__visitor);
    }

    /// <summary>
    /// Lets this constructor build the behavior without the usual constructor arguments, reading
    /// every member back from the saved state.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private KagoBehavior(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands this instance to the reader before any field is read, so fields that refer back to
        // it can be resolved.
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_0);
        // Overwrites the property initializer's list with the saved one.
        Definitions = __reader.Read<IReadOnlyList<EnemyDefinitionId>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_1);
        _room = __reader.Read<EnemyRoomBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_2);
        _projectiles = __reader.Read<EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_3);
        _earthquake = __reader.Read<RoomEarthquake>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_4);
        _roomStatus = __reader.Read<EnemyRoomStatus>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Kago_KagoBehavior_5);
        // The shared bug behavior is read back too, so restored bugs keep the same behavior and
        // per-bug state table.
        Bug = __reader.Read<BugBehavior>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registers KagoBehavior once, along with the types it writes: the definition id enum, a
    /// sequence of definition ids for Definitions, and BugBehavior.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KagoBehavior))) return;
        __registry.Node<KagoBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBehavior"), (IStateGraphWriter __writer, KagoBehavior __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Kago_KagoBehavior(__writer), (IStateGraphReader __reader) => new KagoBehavior(__reader, default(StateGraphRestore)), (KagoBehavior __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Kago_KagoBehavior(__visitor));
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"));
        __registry.Sequence<EnemyDefinitionId>();
        BugBehavior.__StateRegister(__registry);
    }
}
