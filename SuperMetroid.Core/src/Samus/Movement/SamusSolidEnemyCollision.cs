/*
 * Finds which solid enemy, if any, Samus runs into when she moves a given reach in one of four
 * directions. Probe builds a target point by moving her whole-pixel position along the axis of
 * motion through the cached Targets table. It then walks the enemy list in order and keeps bodies
 * that are solid and strictly overlap that point on both axes. For the first such body whose edge
 * gap is not negative, it returns the enemy and the gap, and a zero gap also clears Samus's
 * vertical pixel fraction. If no body qualifies, it reports the reach's whole part as free.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement
{
    /// <summary>
    /// Probes solid enemy bodies in the direction Samus is moving and reports
    /// the first one she touches, with its distance.
    /// </summary>
    public static partial class SamusSolidEnemyCollision
    {
        /// <summary>
        /// Returns the first solid body, in list order, that overlaps the target
        /// reached in <paramref name="direction"/> and lies at a non-negative
        /// distance. A distance of zero also clears Samus's vertical pixel
        /// fraction. Without such a body the whole <paramref name="reach"/> is free.
        /// </summary>
        public static SolidEnemyCollisionResult Probe(
            SamusKinematicsState state,
            IReadOnlyList<SolidEnemyCollisionBody> interactiveEnemies,
            SamusCollisionDirection direction,
            UnsignedSixteenSixteen reach)
        {
            Ensure.NotNull(state, nameof(state));
            Ensure.NotNull(interactiveEnemies, nameof(interactiveEnemies));

            // The target keeps Samus's whole-pixel position on the other axis and replaces only
            // the axis of movement; for example, Right changes X and leaves Y as it is.
            Position16<RoomPixels> target = BuildTarget(state, direction, reach);

            // List order decides the result: the first qualifying body is returned even if a later
            // body would be closer.
            foreach (SolidEnemyCollisionBody enemy in interactiveEnemies)
            {
                // Only solid bodies overlapping the target on both axes are candidates.
                if (!enemy.Solid
                    || !StrictlyOverlaps(target.X, state.Radius.X, enemy.Position.X, enemy.Radius.X)
                    || !StrictlyOverlaps(target.Y, state.Radius.Y, enemy.Position.Y, enemy.Radius.Y))
                {
                    continue;
                }

                // This is the gap between Samus's leading edge and the enemy's facing edge,
                // measured across the room edge. The arguments are ordered so that, with the enemy
                // ahead of Samus, the edge with the larger coordinate comes first in every
                // direction. For Left, Samus's left edge (X minus radius) is passed before the
                // enemy's right edge (X plus radius).
                int contact = direction switch
                {
                    SamusCollisionDirection.Left => DistanceAcrossRoomEdge.Apart(
                        state.Position.X.Whole - state.Radius.X, enemy.Position.X + enemy.Radius.X),
                    SamusCollisionDirection.Right => DistanceAcrossRoomEdge.Apart(
                        enemy.Position.X - enemy.Radius.X, state.Position.X.Whole + state.Radius.X),
                    SamusCollisionDirection.Up => DistanceAcrossRoomEdge.Apart(
                        state.Position.Y.Whole - state.Radius.Y, enemy.Position.Y + enemy.Radius.Y),
                    SamusCollisionDirection.Down => DistanceAcrossRoomEdge.Apart(
                        enemy.Position.Y - enemy.Radius.Y, state.Position.Y.Whole + state.Radius.Y),
                    _ => throw new System.InvalidOperationException("Unreachable collision direction."),
                };

                // A negative gap is not a contact, so the search continues with the next body.
                if (contact < 0)
                {
                    continue;
                }

                // An exact touch drops the vertical sub-pixel fraction in every direction, Left
                // and Right included. Samus's state is changed here, not only read.
                if (contact == 0)
                {
                    state.Position = state.Position.WithFractionY(PixelFraction.None);
                }
                return new SolidEnemyCollisionResult.Collision(enemy.Enemy, contact);
            }

            // With no contact, the full reach is free, and only its whole-pixel part is reported.
            return new SolidEnemyCollisionResult.NoCollision(reach.Whole);
        }

        /// <summary>
        /// The table is built on first access and cached in the property's backing field. Each
        /// entry rewrites one axis of the target through SolidEnemyProbeReach: Back for Left and
        /// Up, Forward for Right and Down.
        /// </summary>
        private static IdentityTable<SamusCollisionDirection, Func<SamusKinematicsState,
            UnsignedSixteenSixteen, Position16<RoomPixels>,
            Position16<RoomPixels>>> Targets => field ??= new IdentityTable<SamusCollisionDirection,
                Func<SamusKinematicsState, UnsignedSixteenSixteen, Position16<RoomPixels>,
                    Position16<RoomPixels>>>(new Dictionary<SamusCollisionDirection,
                Func<SamusKinematicsState, UnsignedSixteenSixteen, Position16<RoomPixels>,
                    Position16<RoomPixels>>>
                {
                    [SamusCollisionDirection.Left] = (state, reach, target) => target.WithX(
                        SolidEnemyProbeReach.TestedPixelBack(state.Position.X, reach)),
                    [SamusCollisionDirection.Right] = (state, reach, target) => target.WithX(
                        SolidEnemyProbeReach.TestedPixelForward(state.Position.X, reach)),
                    [SamusCollisionDirection.Up] = (state, reach, target) => target.WithY(
                        SolidEnemyProbeReach.TestedPixelBack(state.Position.Y, reach)),
                    [SamusCollisionDirection.Down] = (state, reach, target) => target.WithY(
                        SolidEnemyProbeReach.TestedPixelForward(state.Position.Y, reach)),
                });

        /// <summary>
        /// Starts from the whole-pixel position and lets the direction's table entry move one axis.
        /// </summary>
        private static Position16<RoomPixels> BuildTarget(SamusKinematicsState state,
            SamusCollisionDirection direction, UnsignedSixteenSixteen reach)
        {
            Position16<RoomPixels> target = state.Position.Whole;
            return Targets[direction](state, reach, target);
        }

        /// <remarks>
        /// The distance across the room edge must be strictly less than the
        /// combined radii.
        /// </remarks>
        private static bool StrictlyOverlaps(int firstPosition, int firstRadius,
            int secondPosition, int secondRadius) =>
            DistanceAcrossRoomEdge.Between(secondPosition, firstPosition)
                < firstRadius + secondRadius;

        /// <summary>
        /// Registers this class's name, the direction enum, and the position and table types it
        /// uses. If Begin returns false, the method stops before registering any of them.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Movement.SamusSolidEnemyCollision))) return;
            __registry.Name(typeof(global::SuperMetroid.Core.Samus.Movement.SamusSolidEnemyCollision), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Movement.SamusSolidEnemyCollision", []));
            __registry.Enum<SamusCollisionDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Movement.SamusCollisionDirection", []), false);
            global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
            IdentityTable<SamusCollisionDirection, Func<SamusKinematicsState, UnsignedSixteenSixteen,
                Position16<RoomPixels>, Position16<RoomPixels>>>.__StateRegister(__registry);
        }
    }
}
