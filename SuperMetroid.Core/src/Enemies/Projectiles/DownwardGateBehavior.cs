/*
 * Spawns and drives downward-gate enemy projectiles on request from room objects, keeping one
 * projectile per room block so a later wake request can find it. A spawn allocates a projectile
 * through the engine and places it on its block. It then records per-projectile DownwardGateState
 * in the nested GateBehavior and maps the block to the projectile. A wake request, or the end of
 * each stretch of travel during movement, advances the gate's stage through NextStage and restarts
 * its animation. Animation cues set vertical velocity, start or stop motion, or delete the
 * projectile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimations;

namespace SuperMetroid.Core.Enemies.Projectiles;

[StateGraph]
internal sealed partial class DownwardGateBehavior(EnemyProjectileEngine projectiles) : IStateGraphNode
{
    private readonly EnemyProjectileEngine _projectiles = projectiles;
    /// <summary>
    /// Keyed by room block. A second spawn on the same block overwrites the entry, and entries are
    /// never removed here, so a stored projectile may since have been deleted or reused.
    /// </summary>
    private readonly Dictionary<Position16<RoomBlocks>, EnemyProjectile> _gateProjectiles = [];

    /// <summary>
    /// Built lazily, on first use, by the ApplyDownwardGateCueForDownwardGateProjectileCueKind
    /// property.
    /// </summary>
    private static IdentityTable<DownwardGateProjectileCueKind, Action<GateBehavior, EnemyProjectile>>? _downwardGateCueKindActions;

    internal GateBehavior Gate { get; } = new();

    [RequestReactions(Exhaustive = true)]
    public void ApplyDownwardGateProjectileRequest(DownwardGateProjectileRequest request)
    {
        request.React<DownwardGateBehavior>(ApplyDownwardGateProjectileRequestReactions, this);
    }

    /// <summary>A spawn request places a gate projectile; a wake request wakes the one on its block.</summary>
    private static DownwardGateProjectileRequestReactions<DownwardGateBehavior> ApplyDownwardGateProjectileRequestReactions { get; } = new(
        static (spawn, behavior) => behavior.SpawnDownwardGateProjectile(spawn),
        static (wake, behavior) => behavior.WakeDownwardGateProjectile(wake.RoomObjectBlock));

    private void SpawnDownwardGateProjectile(DownwardGateProjectileSpawn request)
    {
        // Kind, animation segment and state stage all come from the same request kind. Any kind
        // other than Closed is treated as moving.
        RoomEnemyProjectileKind kind = request.Kind == DownwardGateProjectileKind.Closed
            ? RoomEnemyProjectileKind.DownwardGateClosed
            : RoomEnemyProjectileKind.DownwardGateMoving;
        bool closed = request.Kind == DownwardGateProjectileKind.Closed;
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            kind,
            Gate,
            SpriteGraphics.SharedStandard,
            new DownwardGateProjectileAnimation(Gate, closed
                ? DownwardGateProjectileSegment.Closed
                : DownwardGateProjectileSegment.Moving));
        // When allocation fails, the request is dropped and the block is not recorded, so a later
        // wake for that block throws.
        if (projectile is null)
        {
            return;
        }

        // Converts block coordinates to pixels with BlockPixels. A moving gate starts 64 pixels
        // lower than a closed gate on the same block.
        projectile.Position = projectile.Position.WithWhole(new Position16<RoomPixels>(
            request.RoomObjectBlock.X * RoomGridConversions.BlockPixels,
            request.RoomObjectBlock.Y * RoomGridConversions.BlockPixels + (request.Kind == DownwardGateProjectileKind.Moving ? 64 : 0)));
        Gate.Gates.Start(projectile, new DownwardGateState(
            request.RoomObjectBlock,
            closed ? DownwardGateProjectileSegment.Closed : DownwardGateProjectileSegment.Moving));
        _gateProjectiles[request.RoomObjectBlock] = projectile;
    }

    private void WakeDownwardGateProjectile(Position16<RoomBlocks> roomObjectBlock)
    {
        // Rejects a missing entry and a projectile that is no longer active. It also rejects a
        // projectile whose slot now holds another kind, or whose gate state names a different
        // block.
        if (!_gateProjectiles.TryGetValue(roomObjectBlock, out EnemyProjectile? projectile)
            || !projectile.IsActive
            || projectile.Kind is not RoomEnemyProjectileKind.DownwardGateMoving and not RoomEnemyProjectileKind.DownwardGateClosed
            || Gate.Gates.Of(projectile).RoomObjectBlock != roomObjectBlock)
        {
            throw new InvalidDataException($"Downward gate room object at block {roomObjectBlock} has no associated gate projectile.");
        }

        AdvanceDownwardGateStage(Gate, projectile);
    }

    internal static void RunDownwardGateProjectileMovement(GateBehavior owner, EnemyProjectile projectile)
    {
        DownwardGateState gate = owner.Gates.Of(projectile);
        // Steps the travel counter once per whole pixel of vertical speed this frame. A speed with
        // a whole-pixel magnitude of 2 steps it twice.
        for (int step = 0; step < projectile.Velocity.Y.MagnitudeWholePixels; step++)
        {
            gate.BlockTravel.Step();
        }
        // When the counter runs out, the stage advances and the counter restarts at 16. Each
        // further 16 steps triggers the next stage.
        if (gate.BlockTravel.IsOver)
        {
            AdvanceDownwardGateStage(owner, projectile);
            gate.BlockTravel.Restart(16);
        }

        // Position moves after the stage check, so a stage change takes effect in the same frame
        // as that frame's movement.
        projectile.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
    }

    private static void AdvanceDownwardGateStage(GateBehavior owner, EnemyProjectile projectile)
    {
        DownwardGateState gate = owner.Gates.Of(projectile);
        // NextStage comes from the static import of the animations class and fixes the stage
        // order. A stage missing from it would make the lookup fail.
        gate.Stage = NextStage[gate.Stage];
        projectile.StartAnimation(new DownwardGateProjectileAnimation(owner, gate.Stage));
    }

    /// <summary>
    /// Handles only the Signal cues. Any signal kind not listed here fails at the lookup in
    /// ApplyDownwardGateCueReactions.
    /// </summary>
    private static IdentityTable<DownwardGateProjectileCueKind, Action<GateBehavior, EnemyProjectile>> ApplyDownwardGateCueForDownwardGateProjectileCueKind =>
        _downwardGateCueKindActions ??= new(new Dictionary<DownwardGateProjectileCueKind, Action<GateBehavior, EnemyProjectile>>
        {
            [DownwardGateProjectileCueKind.StartSliding] = static (owner, projectile) => owner.StartMoving(projectile),
            [DownwardGateProjectileCueKind.StopSliding] = static (_, projectile) => projectile.HoldStill(),
            [DownwardGateProjectileCueKind.Delete] = static (_, projectile) => projectile.Delete(),
        });

    private static void ApplyDownwardGateCue(GateBehavior owner, EnemyProjectile projectile, DownwardGateProjectileCue cue)
    {
        // The context struct carries projectile and owner, so the static reaction lambdas need no
        // captured state.
        cue.React(ApplyDownwardGateCueReactions, new ApplyDownwardGateCueContext(projectile, owner));
    }

    private readonly record struct ApplyDownwardGateCueContext(
        EnemyProjectile Projectile,
        GateBehavior Owner);

    [CueReactions(Order = EnemyProjectileCueOrder.Behavior)]
    private static DownwardGateProjectileCueReactions<ApplyDownwardGateCueContext> ApplyDownwardGateCueReactions { get; } = new(
        static (DownwardGateProjectileCue.SetYVelocity setYVelocity, ApplyDownwardGateCueContext context) =>
            context.Projectile.Velocity = context.Projectile.Velocity.WithY(setYVelocity.YVelocity),
        static (DownwardGateProjectileCue.Signal signal, ApplyDownwardGateCueContext context) =>
            ApplyDownwardGateCueForDownwardGateProjectileCueKind[signal.Kind].Invoke(context.Owner, context.Projectile));

    [StateGraph]
    internal sealed partial class GateBehavior : EnemyProjectileMotionBehavior<SingleMotion>,
        IEnemyProjectileCues<DownwardGateProjectileCue>
    {
        /// <summary>
        /// One state per projectile. It is started in SpawnDownwardGateProjectile and read with Of
        /// by wake and movement.
        /// </summary>
        internal EnemyProjectileStates<DownwardGateState> Gates { get; } = new();

        public GateBehavior()
            : base()
        {
        }

        internal void StartMoving(EnemyProjectile projectile)
        {
            // Starts motion with this behavior, so the engine then calls Move, and so
            // RunDownwardGateProjectileMovement, for the projectile.
            Ensure.NotNull(projectile).StartMotion(this, SingleMotion.Moving);
        }

        internal override void Move(EnemyProjectileMotionContext context, SingleMotion motion)
        {
            RunDownwardGateProjectileMovement(this, context.Projectile);
        }

        public void RunCue(EnemyProjectileCueContext context, DownwardGateProjectileCue cue)
        {
            ApplyDownwardGateCue(this, context.Projectile, cue);
        }
    }
}
