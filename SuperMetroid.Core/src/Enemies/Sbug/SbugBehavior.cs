/*
 * Drives the Sbug enemy: Create builds an entity whose state starts in WaitForSamus, and on each
 * AI frame RunSbugMain looks up the handler for the current action in a lazily built table.
 * Waiting ends when Samus is close on both axes, and the settings' behavior then picks the next
 * action. Activate actions switch to their running action, so movement starts on the following
 * frame. Straight runs, zigzags and timed forward runs add a 16.16 velocity to the place's
 * position, with the facing and its animation taken from the travel angle. Animation advances
 * separately through AdvanceSbugTypedAnimation.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Sbug
{
	internal sealed partial class SbugBehavior : IEnemySpecies, IEnemySpawnFactory<SbugSpawnSettings>, IEnemyEntityFactory, IStateGraphNode
	{
		public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [ EnemyDefinitionId.Sbug ];

		/// <summary>
		/// Wraps a new entity as a running occupant; the entity's constructor builds the starting
		/// state from the settings and place.
		/// </summary>
		public EnemyOccupant Create(RoomEnemyOccupant occupant, SbugSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
		{
			return EnemyOccupant.Running<SbugEntity>(new SbugEntity(occupant, place, common, settings));
		}

		internal static SbugEnemyState InitializeSbug(SbugSpawnSettings sbugSpawnSettings, RoomEnemyPlace place)
		{
			// Every Sbug starts idle, and its facing is set before any movement so the first
			// animation already matches the initial angle.
			SbugEnemyState sbugEnemyState = new(SbugAction.WaitForSamus);

			SetSbugFacing(place, sbugEnemyState, ForwardLeg(sbugSpawnSettings).Facing);

			return sbugEnemyState;
		}

		internal static SbugLeg ForwardLeg(SbugSpawnSettings settings)
		{
			// Forward velocity comes from EnemyMath.VelocityAlong on the initial angle, while
			// zigzag legs go through CalculateSignedSbugVelocities instead.
			FixedVector<RoomPixels> velocity = EnemyMath.VelocityAlong(settings.InitialAngle.ToTrigonometryAngle(), settings.Speed);

			CompassDirection facing = SbugMovement.FacingOf(settings.InitialAngle);

			return new SbugLeg(velocity.X, velocity.Y, facing);
		}

		private static SbugLeg ZigZagLeg(SbugSpawnSettings settings, bool secondLeg)
		{
			// Each leg veers an eighth turn off the initial angle: the first leg uses initial
			// minus an eighth, the second initial plus an eighth.
			RotationAngle angle = secondLeg
				? settings.InitialAngle + RotationAngle.EighthTurn
				: settings.InitialAngle - RotationAngle.EighthTurn;

			CalculateSignedSbugVelocities(angle.ToTrigonometryAngle(), settings.Speed, out SignedSixteenSixteen xVelocity, out SignedSixteenSixteen yVelocity);

			CompassDirection facing = SbugMovement.FacingOf(angle);

			return new SbugLeg(xVelocity, yVelocity, facing);
		}

		/// <summary>
		/// Built on first access and cached in the property's backing field. The Activate entries
		/// only switch the action (one also arms the timer), so they never move the Sbug
		/// themselves.
		/// </summary>
		private static IdentityTable<SbugAction, Action<SbugSpawnSettings, RoomEnemyPlace, SamusState, SbugEnemyState>> RunSbugMainForSbugAction => field ??= new
		(
			new Dictionary<SbugAction, Action<SbugSpawnSettings, RoomEnemyPlace, SamusState, SbugEnemyState>>
			{
				[SbugAction.WaitForSamus] = (settings, place, samus, state) => RunSbugWait(settings, place, state, samus),
				[SbugAction.ActivateMoveForward] = (settings, place, samus, state) => state.Action = SbugAction.MoveForward,
				[SbugAction.ActivateZigZag] = (settings, place, samus, state) => state.Action = SbugAction.ZigZag,
				[SbugAction.ActivateMoveForwardThenWait] = (settings, place, samus, state) =>
				{
					// Gives 33 updates of forward travel before RunSbugForwardThenWait returns to
					// WaitForSamus.
					state.MovementTimer = UpdateCountdown.For(33);

					state.Action = SbugAction.MoveForwardThenWait;
				},
				[SbugAction.MoveForward] = (sbugSpawnSettings, place, samus, state) => AddSbugVelocity(place, ForwardLeg(sbugSpawnSettings)),
				[SbugAction.ZigZag] = (sbugSpawnSettings, place, samus, state) => RunSbugZigZag(sbugSpawnSettings, place, state),
				[SbugAction.MoveForwardThenWait] = (sbugSpawnSettings, place, samus, state) => RunSbugForwardThenWait(sbugSpawnSettings, place, state)
			}
		);

		internal static void RunSbugMain(SbugSpawnSettings sbugSpawnSettings, RoomEnemyPlace place, SbugEnemyState state, SamusState samus)
		{
			RunSbugMainForSbugAction[state.Action](sbugSpawnSettings, place, samus, state);
		}

		private static void RunSbugWait(SbugSpawnSettings settings, RoomEnemyPlace place, SbugEnemyState state, SamusState samus)
		{
			int activationRadius = settings.ActivationRadius;

			int distanceX = Math.Abs(place.Position.X.Whole - samus.Position.X.Whole);
			int distanceY = Math.Abs(place.Position.Y.Whole - samus.Position.Y.Whole);

			// Both axis gaps must be under the radius, so the area is a square rather than a
			// circle. For example, with radius 32 and gaps of 10 and 40 the Sbug keeps waiting. A
			// radius of zero or less never activates it.
			if (distanceX >= activationRadius || distanceY >= activationRadius)
			{
				return;
			}

			state.Action = SbugMovement.ActivationAction(settings.Behavior);
		}

		private static void RunSbugZigZag(SbugSpawnSettings sbugSpawnSettings, RoomEnemyPlace place, SbugEnemyState state)
		{
			// The leg is read from the place's frame counter on every update, so it flips with the
			// shared alternation and not with a timer kept per Sbug.
			bool secondLeg = SbugDefinitions.ZigZagSecondLeg.IsInSecondHalfAt(place.FrameCounter);

			SbugLeg leg = ZigZagLeg(sbugSpawnSettings, secondLeg);

			// Facing is refreshed every frame because it changes whenever the leg flips.
			SetSbugFacing(place, state, leg.Facing);

			AddSbugVelocity(place, leg);
		}

		private static void RunSbugForwardThenWait(SbugSpawnSettings sbugSpawnSettings, RoomEnemyPlace place, SbugEnemyState state)
		{
			// On the frame the countdown ends the Sbug does not move. It goes back to waiting and
			// can activate again if Samus is still in range.
			if (state.MovementTimer.StepEnds())
			{
				state.Action = SbugAction.WaitForSamus;
				return;
			}

			AddSbugVelocity(place, ForwardLeg(sbugSpawnSettings));
		}

		private static void AddSbugVelocity(RoomEnemyPlace place, SbugLeg leg)
		{
			AddSbugVelocity(place, leg.XVelocity, leg.YVelocity);
		}

		private static void AddSbugVelocity(RoomEnemyPlace place, SignedSixteenSixteen xVelocity, SignedSixteenSixteen yVelocity)
		{
			// X and Y are applied one after the other; the position keeps its sub-pixel part,
			// which is why RunSbugWait compares only Whole pixels.
			place.Position = place.Position.WithX(place.Position.X.MovedBy(xVelocity));
			place.Position = place.Position.WithY(place.Position.Y.MovedBy(yVelocity));
		}

		private static void CalculateSignedSbugVelocities(TrigonometryAngle angle, int speed, out SignedSixteenSixteen xVelocity, out SignedSixteenSixteen yVelocity)
		{
			// X uses the angle shifted by a quarter turn and Y by a half turn, both through the
			// same circle sine scaled by speed.
			xVelocity = CalculateSignedSbugComponent(angle, speed, TrigonometryAngle.QuarterTurn);

			yVelocity = CalculateSignedSbugComponent(angle, speed, TrigonometryAngle.HalfTurn);
		}

		internal static SignedSixteenSixteen CalculateSignedSbugComponent(TrigonometryAngle angle, int speed, TrigonometryAngle phase)
		{
			return EnemyMath.CircleSine(angle + phase, speed);
		}

		private static void SetSbugFacing(RoomEnemyPlace place, SbugEnemyState state, CompassDirection facing)
		{
			// Stores the playback that StartUnlessPlaying returns when given the current playback
			// and the animation starting at this facing.
			state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, SbugAnimations.StartingWith(facing));
		}

		internal static void AdvanceSbugTypedAnimation(RoomEnemyPlace place, SbugEnemyState sbugEnemyState)
		{
			// Static getter and setter lambdas let the shared advancer read and replace Playback
			// without capturing state.
			EnemyAnimationPlayback.AdvanceSilently(place, sbugEnemyState, SbugAnimations.Segments, static state => state.Playback, static (state, playback) => state.Playback = playback);
		}

		internal static void RunSbugMainAi(SbugSpawnSettings sbugSpawnSettings, RoomEnemyPlace place, SbugEnemyState sbugEnemyState, IEnemyAiFrame frame)
		{
			// Only Samus's state is taken from the frame.
			RunSbugMain(sbugSpawnSettings, place, sbugEnemyState, frame.Samus);
		}
	}
}
