using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Resolves the special air blocks the Samus body is overlapping: scroll triggers, conveyors, quicksand
/// reactions, plants to spawn and sinking displacement.
/// </summary>
public static partial class SamusInsideBlockReactions
{
	/// <summary>
	/// Reacts to the special air block at each sampled row of the body for this frame.
	/// </summary>
	internal static void PrepareFrame(RoomTerrain terrain, SamusState samus, bool roomHasPower)
	{
		SamusKinematicsState body = samus.Kinematics;

		// Rows are visited bottom first, then centre and top. Each return below ends only that
		// row's handling, not the whole visit.
		SamusInsideBlockSamplePoints.Visit(body.Position.Y.Whole, body.Radius.Y, (int y, SamusInsideBlockPoint point) =>
		{
			RoomLevelData level = terrain.Level;
			RoomCollisionBlock block = level.GetCollisionBlockOrEdgeSolid(new Position16<RoomBlocks>(
				RoomGridConversions.PixelToBlock(body.Position.X.Whole),
				RoomGridConversions.PixelToBlock(y)));
			if (block.Position is null || !terrain.Level.TryReachBlockStoodFor(ref block)
				|| block.CollisionType != RoomCollisionType.SpecialAir || block.Behavior.SpecialAir is not {} reaction)
			{
				return;
			}

			// Scroll triggers react only at the centre sample. The centre is visited only when it
			// lies in a different block row than the bottom edge.
			if (point == SamusInsideBlockPoint.Center && reaction == SpecialAirReaction.ScrollTrigger)
			{
				terrain.RoomObjects.Scrolls.NotifyScrollTouch(block.At);
			}

			// A conveyor row is handled by the carry alone, so no quicksand, plant or sinking
			// reaction follows for it.
			if (ConveyorBlockDefinitions.Conveyors.TryGetValue(reaction, out ConveyorBlock conveyor))
			{
				CarryByConveyor(conveyor);
				return;
			}

			SpecialAirInsideReaction sinking = SpecialAirReactions.InsideOf(reaction);
			// If the quicksand object for this reaction cannot be placed, the row also gets no
			// plant, surface or sinking reaction.
			if (QuicksandReactions.PlacesObject(sinking) && !terrain.RoomObjects.Quicksand.TrySpawnQuicksandReaction(block.At, sinking))
			{
				return;
			}

			if (sinking.Plant is { } plant)
			{
				terrain.RoomObjects.SamusEater.TrySpawnSamusEater(terrain.Level, block, plant, samus.RoomView);
				return;
			}

			if (sinking.IsQuicksandSurface)
			{
				// Standing on sand forfeits any running momentum; the echo sound and the build counter are cleared.
				SamusHorizontalSpeedState horizontal = samus.HorizontalSpeed;
				horizontal.HasRunningMomentum = false;
				horizontal.SpeedBoostCounter = SamusSpeedBoostCounter.NotBuilding;
				horizontal.EchoSoundPlaying = false;
				horizontal.ExtraRunSpeed = UnsignedSixteenSixteen.Zero;
				horizontal.BaseSpeed = QuicksandSurfaceSpeedLeftover.Leftover(horizontal.BaseSpeed);

				// Only the bottom row drives the vertical surface physics; the centre and top rows
				// just clear momentum.
				if (point != SamusInsideBlockPoint.Bottom)
				{
					return;
				}

				QuicksandSurfacePhysics surface = QuicksandReactions.SurfacePhysics(
					samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit));
				SamusVerticalDirection direction = body.VerticalVelocity.Direction;
				// With no vertical direction, the velocity is stopped and the stationary
				// displacement is used instead of the moving one.
				if (direction == SamusVerticalDirection.None)
				{
					body.VerticalVelocity = body.VerticalVelocity.Stopped();
					ApplyVerticalDisplacement(surface.StationaryDisplacement);
					return;
				}

				SignedSixteenSixteen falling = surface.UpwardSpeedLimit;
				// Downward speed is not capped here; only upward speed above the limit is.
				if (direction == SamusVerticalDirection.Up
					&& body.VerticalVelocity.Speed.IsFasterInTwoFiftySixthsThan(falling))
				{
					// Going up faster than the limit: capped, its old direction kept.
					body.VerticalVelocity = body.VerticalVelocity.WithSpeed(
						UnsignedSixteenSixteen.FromDisplacement(falling));
				}

				ApplyVerticalDisplacement(surface.MovingDisplacement);
				return;
			}

			if (sinking.Sinking is { } displacement)
			{
				ApplyVerticalDisplacement(displacement);
			}
		});

		void CarryByConveyor(ConveyorBlock conveyor)
		{
			bool rightward = conveyor.Direction == HorizontalDirection.Right;
			// Air speeds are selected for every conveyor, even when the carry below is then
			// refused.
			samus.HorizontalSpeed.SelectAirSpeeds();
			// This condition carries only with room power and a whole vertical speed of zero, so a
			// fractional vertical speed still counts as on foot.
			if (conveyor.Condition == ConveyorCarryCondition.OnFootWithPower
				&& (!roomHasPower || body.VerticalVelocity.Speed.Whole != 0))
			{
				return;
			}

			body.ExtraDisplacement = body.ExtraDisplacement.WithX(rightward
				? ConveyorBlockDefinitions.RightwardCarry
				: ConveyorBlockDefinitions.LeftwardCarry);
		}

		void ApplyVerticalDisplacement(SignedSixteenSixteen displacement)
		{
			body.ExtraDisplacement = body.ExtraDisplacement.WithY(displacement);
		}
	}

	/// <summary>
	/// Decides how a special air block the body collides with is resolved: passed through, blocking, or
	/// landed on as a quicksand surface.
	/// </summary>
	/// <param name="displacement">The probe displacement on this axis; may be replaced.</param>
	internal static SpecialAirCollisionOutcome ReactCollision(
		SamusCollisionContact contact, RoomTerrain terrain, SpecialAirContact reached, Axis axis,
		ref SignedSixteenSixteen displacement, bool observes = false)
	{
		ISamusRoomObjects room = terrain.RoomObjects;
		SamusKinematicsState body = contact.Body;
		RoomCollisionBlock block = reached.Block;
		SpecialAirCollisionReaction reaction = SpecialAirReactions.CollisionOf(reached.Reaction);

		// An unplaceable quicksand object lets the block pass through before any of the checks
		// below.
		if (QuicksandReactions.PlacesObject(reaction)
			&& !room.Quicksand.TrySpawnQuicksandReaction(block.At, reaction))
		{
			return SpecialAirCollisionOutcome.PassesThrough;
		}

		// The fall is stopped by clearing both velocity and acceleration, yet the body is still
		// let through.
		if (reaction.StopsFall)
		{
			body.VerticalVelocity = body.VerticalVelocity.Stopped();
			body.YAcceleration = UnsignedSixteenSixteen.Zero;
			return SpecialAirCollisionOutcome.PassesThrough;
		}

		if (!reaction.IsQuicksandSurface)
		{
			return SpecialAirCollisionOutcome.PassesThrough;
		}

		// Outside observation, a surface never resolves a horizontal probe.
		if (!observes && axis == Axis.X)
		{
			return SpecialAirCollisionOutcome.PassesThrough;
		}

		// With no vertical velocity, only a probe that is not moving upward lands on the surface.
		bool movingDownward = !observes && !displacement.IsNegative;
		SamusVerticalDirection vertical = body.VerticalVelocity.Direction;
		if (vertical == SamusVerticalDirection.Up || (vertical == SamusVerticalDirection.None && !movingDownward))
		{
			return SpecialAirCollisionOutcome.PassesThrough;
		}

		// A speed booster contact treats the surface as solid: the probe is zeroed and blocked.
		if (contact.ContactDamage == SamusBodyAttack.SpeedBooster)
		{
			displacement = SignedSixteenSixteen.Zero;
			return SpecialAirCollisionOutcome.Blocks;
		}

		// Only a body with no vertical direction has its probe capped; a falling one keeps the
		// full probe.
		if (body.VerticalVelocity.HasNoDirection)
		{
			displacement = HeldAtQuicksandSurface(displacement);
		}

		return SpecialAirCollisionOutcome.LandsOnSurface;
	}

	/// <summary>
	/// Caps the probe at <see cref="QuicksandDefinitions.StationarySurfaceProbeLimit"/>.
	/// </summary>
	static SignedSixteenSixteen HeldAtQuicksandSurface(SignedSixteenSixteen probe) =>
		probe.WithTwoFiftySixthsAtMost(QuicksandDefinitions.StationarySurfaceProbeLimit);

	/// <summary>
	/// Reads the special air reaction of a whole block, or nothing for any other kind of block.
	/// </summary>
	private sealed class SpecialAirInside : IWholeBlockReader<SpecialAirReaction?>
	{
		public SpecialAirReaction? SpecialAir(SpecialAirReaction reaction) => reaction;

		public SpecialAirReaction? Air() => null;

		public SpecialAirReaction? Slope() => null;

		public SpecialAirReaction? UnrevealedAir() => null;

		public SpecialAirReaction? SolidBlock() => null;

		public SpecialAirReaction? DoorBlock() => null;

		public SpecialAirReaction? SpikeAir(SpikeReaction reaction) => null;

		public SpecialAirReaction? SpikeBlock(SpikeReaction reaction) => null;

		public SpecialAirReaction? SpecialBlock(SpecialBlockReaction reaction) => null;

		public SpecialAirReaction? ShootableAir(ShootableReaction reaction) => null;

		public SpecialAirReaction? ShootableBlock(ShootableReaction reaction) => null;

		public SpecialAirReaction? BombableAir(BombableReaction reaction) => null;

		public SpecialAirReaction? BombableBlock(BombableReaction reaction) => null;

		public SpecialAirReaction? GrappleBlock(GrappleReaction reaction) => null;
	}
}
