/*
 * Moves Samus through terrain with SamusBlockCollision, passing it her kinematics, her state and
 * her pose. A horizontal move clears her horizontal momentum when it collides. A vertical move
 * takes its scan direction from the frame counter's cadence. ProbeGroundWithoutSpeed feeds a
 * vertical move with the displacement computed for Samus when she has no speed.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement
{
    /// <summary>
    /// Moves Samus through room terrain by block collision, horizontally or
    /// vertically.
    /// </summary>
    internal static partial class SamusTerrainMoves
    {
        /// <summary>
        /// Moves Samus horizontally by <paramref name="requested" />. When the move
        /// collides, her horizontal momentum is cleared for her facing direction.
        /// </summary>
        internal static BlockMoveResult MoveStoppingAtWalls(SamusTerrain terrain,
            SamusState samus, SamusHorizontalDisplacement requested)
        {
            // samus is null-checked inside the first argument, before samus.Pose and the other
            // reads, because arguments are evaluated from left to right.
            BlockMoveResult moved = SamusBlockCollision.MoveHorizontal(terrain, Ensure.NotNull(samus, nameof(samus)).Kinematics, samus,
                samus.Pose,
                new HorizontalBlockMove { Displacement = requested.Displacement, CollisionMovementDirection = requested.CollisionDirection });
            // Momentum is cleared for the facing direction read from her pose metadata, and the
            // move result is still returned.
            if (moved.Collided)
            {
                samus.HorizontalSpeed.ClearHorizontalMomentum(
                    Poses.SamusPoseMetadata.ReadFacingDirection(samus));
            }

            return moved;
        }

        internal static BlockMoveResult MoveVertically(SamusTerrain terrain, SamusState samus,
            SignedSixteenSixteen displacement, int frameCounter)
        {
            // The block scan runs left to right on frames where BlockScansLeftToRight is due, and
            // with ScanLeftToRight false on other frames.
            return SamusBlockCollision.MoveVertical(terrain, Ensure.NotNull(samus, nameof(samus)).Kinematics, samus,
                samus.Pose, new VerticalBlockMove { Displacement = displacement, ScanLeftToRight = SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter) });
        }

        internal static BlockMoveResult ProbeGroundWithoutSpeed(SamusTerrain terrain,
            SamusState samus, int frameCounter)
        {
            // The displacement comes from her kinematics and horizontal speed, and the same frame
            // counter picks the scan order.
            return MoveVertically(terrain, samus,
                SamusExtraDisplacement.CalculateNoSpeedVerticalDisplacement(Ensure.NotNull(samus, nameof(samus)).Kinematics,
                    samus.HorizontalSpeed), frameCounter);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Movement.SamusTerrainMoves))) return;
            __registry.Name(typeof(global::SuperMetroid.Core.Samus.Movement.SamusTerrainMoves), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusTerrainMoves", []));
        }
    }
}
