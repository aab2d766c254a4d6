/*
 * Runs Phantoon's boss fight one frame at a time: the caller invokes the Run method that matches
 * the current Phase, and that method steps a wait, a fade or a movement. When that step completes,
 * the method sets the next Phase and starts any eye or mouth animation, fade, hit area or contact
 * change that goes with it. Every method reads and writes the shared PhantoonEnemyState. The
 * room's random generator and the frame counter choose patterns, timings and path direction. The
 * figure eight walks a cyclic table of position offsets, and the swoop steers a velocity towards a
 * moving target. Flames come from the projectile engine through one allocation helper, and each
 * spawn method gives its flame its own motion.
 */
using System;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// Phantoon's attack and transition state machine.
///
/// The first round runs the figure eight with casual flames and then opens the eye while spiral
/// flames are spawned. Later rounds pick between the figure eight and flame rain. A hit window ends
/// either with the eye closing or, when a swoop is pending, with a swoop towards Samus that fades
/// out and waits hidden before the next appearance. The rage attack fades in at a fixed place and
/// sends eight waves of orbiting flames.
internal sealed partial class PhantoonPatterns {
	/// <summary>
	/// Used only for its random generator, which picks directions, flame bursts, rain patterns and
	/// waits.
	/// </summary>
	private readonly EnemyRoomBinding _room;
	private readonly EnemyProjectileEngine _projectiles;
	/// <summary>
	/// Used only to queue the sound that goes with each rage wave.
	/// </summary>
	private readonly EnemyAudioQueue _audio;
	/// <summary>
	/// Its frame counter picks the first eye-closed wait, decides which frames step a fade, and
	/// decides whether later figure eights run backwards.
	/// </summary>
	private readonly EnemyFrameContext _frameContext;
	/// <summary>
	/// Fade-ins are handed to the presentation; fade-outs are stepped in AdvancePhantoonFadeOut
	/// below.
	/// </summary>
	private readonly PhantoonPresentation _phantoonPresentation;
	/// <summary>
	/// Supplies the destroyable flame definition, whose animations, motions, orbits and rains every
	/// spawned flame uses.
	/// </summary>
	private readonly PhantoonCombat _combat;

	internal PhantoonPatterns(
			EnemyRoomBinding room,
			EnemyProjectileEngine projectiles,
			EnemyAudioQueue audio,
			EnemyFrameContext frameContext,
			PhantoonPresentation phantoonPresentation,
			PhantoonCombat combat) {
		_room = room;
		_projectiles = projectiles;
		_audio = audio;
		_frameContext = frameContext;
		_phantoonPresentation = phantoonPresentation;
		_combat = combat;
	}

	/// <summary>
	/// Does nothing until PhaseWait runs out. On that frame it ends the wave and arms the
	/// eye-closed wait, chosen from the frame counter rather than the random generator. One random
	/// number then picks the figure eight's start: backwards from place 533 at zero speed, or
	/// forwards from place 0 at the start speed. Both choices start in the EasingIn stage.
	/// </summary>
	internal void RunPhantoonPickFirstRoundPattern(PhantoonEnemyState state) {
		if (!state.PhaseWait.StepRunsOut()) {
			return;
		}

		state.Wave.End();
		state.Round.EyeClosedWait.LastFor(PhantoonTimerDefinitions.EyeClosed
			.ChosenOn(PhantoonCadenceDefinitions.FirstEyeClosedChoice, _frameContext.FrameCounter));
		state.Phase = PhantoonPhase.MoveInFigureEightThenOpenEye;
		state.FigureEight.Stage = PhantoonFigureEightStage.EasingIn;
		if (PhantoonRandomDefinitions.FigureEightRunsReversed.IsTakenBy(_room.Random.Generate())) {
			state.FigureEight.Speed = PhantoonPathSpeed.Zero;
			state.FigureEight.Direction = PhantoonPathDirection.Backwards;
			// Starting at zero lets AdjustPhantoonReverseFigureEightSpeed ease the speed negative
			// from a standstill.
			state.FigureEight.PathPlace = PhantoonPath.At(533);
		} else {
			state.FigureEight.Speed = PhantoonMotionDefinitions.FigureEightStartSpeed;
			state.FigureEight.Direction = PhantoonPathDirection.Forwards;
			state.FigureEight.PathPlace = PhantoonPath.At(0);
		}
	}

	/// <summary>
	/// Moves the body and runs the casual flame schedule on every frame, including the frame on
	/// which EyeClosedWait runs out. On that frame it opens the eye, records FigureEight as the
	/// next pattern and spawns the spiral flames.
	/// </summary>
	internal void RunPhantoonFirstRoundFigureEight(RoomEnemyPlace body, PhantoonEnemyState state) {
		StepPhantoonFigureEight(body, state.FigureEight);
		StepPhantoonCasualFlameSchedule(state);

		if (!state.Round.EyeClosedWait.StepRunsOut()) {
			return;
		}
		state.Phase = PhantoonPhase.WaitingOnEye;
		state.EyePart.StartAnimation(PhantoonPartSegment.EyeOpen);
		state.NextPattern = PhantoonPatternChoice.FigureEight;
		SpawnPhantoonSpiralFlames(state);
	}

	//--------- Figure eight ------------

	/// Adjusts the speed, then moves the body along the path by the speed's whole number of places,
	/// adding each place's offset going forwards and subtracting it going backwards.
	internal static void StepPhantoonFigureEight(RoomEnemyPlace body, PhantoonFigureEightState figureEight) {
		bool reversing = figureEight.Direction == PhantoonPathDirection.Backwards;
		if (reversing) {
			AdjustPhantoonReverseFigureEightSpeed(figureEight);
		} else {
			AdjustPhantoonForwardFigureEightSpeed(figureEight);
		}

		// Only whole places move the body. With a forward speed of three whole places, the loop
		// adds three consecutive path entries in one frame. A result of zero or less moves
		// nothing.
		int places = figureEight.Speed.WholePlacesAlong(figureEight.Direction);
		for (int step = 0; step < places; step++) {
			// Each step uses the entry at the current place before moving. Going forwards from p
			// adds entry p and lands on p+1; going backwards from p subtracts entry p and lands on
			// p-1.
			Offset16<RoomPixels> nextTeleport = figureEight.PathPlace.Entry;
			if (reversing) {
				body.Position -= nextTeleport;
				figureEight.PathPlace = figureEight.PathPlace.PreviousInCycle;
			} else {
				body.Position += nextTeleport;
				figureEight.PathPlace = figureEight.PathPlace.NextInCycle;
			}
		}
	}

	/// Eases the speed up slowly, surges it up quickly, then brakes it back down before easing in
	/// again.
	internal static void AdjustPhantoonForwardFigureEightSpeed(PhantoonFigureEightState figureEight) {
		if (figureEight.Stage == PhantoonFigureEightStage.EasingIn) {
			ChangePhantoonSpeed(figureEight, PhantoonMotionDefinitions.SlowSpeedChange);
			// Thresholds are compared on whole places only, so the fractional part of the speed
			// does not trigger a stage change.
			if (figureEight.Speed.WholePlaces >= 2) {
				figureEight.Speed = PhantoonMotionDefinitions.ForwardSurgeStart;
				figureEight.Stage = PhantoonFigureEightStage.Surging;
			}
		} else if (figureEight.Stage == PhantoonFigureEightStage.Surging) {
			ChangePhantoonSpeed(figureEight, PhantoonMotionDefinitions.FastSpeedChange);
			if (figureEight.Speed.WholePlaces >= 7) {
				// The surge is capped at exactly 7 places, so an overshoot past 7 is dropped
				// before settling starts.
				figureEight.Speed = PhantoonPathSpeed.FromPlaces(7);
				figureEight.Stage = PhantoonFigureEightStage.Settling;
			}
		} else {
			// Settling subtracts the same fast change that surging added, so braking from 7 places
			// takes about as many frames as the surge took.
			ChangePhantoonSpeed(figureEight, -PhantoonMotionDefinitions.FastSpeedChange);
			if (figureEight.Speed.WholePlaces <= 0) {
				figureEight.Speed = PhantoonMotionDefinitions.ForwardEaseStart;
				figureEight.Stage = PhantoonFigureEightStage.EasingIn;
			}
		}
	}

	/// The mirror of `AdjustPhantoonForwardFigureEightSpeed` for the backwards direction.
	internal static void AdjustPhantoonReverseFigureEightSpeed(PhantoonFigureEightState figureEight) {
		if (figureEight.Stage == PhantoonFigureEightStage.EasingIn) {
			ChangePhantoonSpeed(figureEight, -PhantoonMotionDefinitions.SlowSpeedChange);
			// The thresholds mirror the forward ones with negative signs: -2 ends easing and -7
			// ends surging. The reset points differ, though. Here the surge end is set to
			// ReverseSettleStart rather than a whole -7, and settling ends at exactly zero rather
			// than an ease-start speed.
			if (figureEight.Speed.WholePlaces <= -2) {
				figureEight.Speed = PhantoonMotionDefinitions.ReverseSurgeStart;
				figureEight.Stage = PhantoonFigureEightStage.Surging;
			}
		} else if (figureEight.Stage == PhantoonFigureEightStage.Surging) {
			ChangePhantoonSpeed(figureEight, -PhantoonMotionDefinitions.FastSpeedChange);
			if (figureEight.Speed.WholePlaces <= -7) {
				figureEight.Speed = PhantoonMotionDefinitions.ReverseSettleStart;
				figureEight.Stage = PhantoonFigureEightStage.Settling;
			}
		} else {
			ChangePhantoonSpeed(figureEight, PhantoonMotionDefinitions.FastSpeedChange);
			if (figureEight.Speed.WholePlaces >= 0) {
				figureEight.Speed = PhantoonPathSpeed.FromPlaces(0);
				figureEight.Stage = PhantoonFigureEightStage.EasingIn;
			}
		}
	}

	private static void ChangePhantoonSpeed(PhantoonFigureEightState figureEight, PhantoonPathSpeed change) {
		figureEight.Speed += change;
	}

	internal void StepPhantoonCasualFlameSchedule(PhantoonEnemyState state) {
		// The hold timer paces the whole schedule. Nothing changes until it runs out.
		if (!state.CasualFlames.Hold.StepRunsOut()) {
			return;
		}

		// A pending flame means a burst is in progress. The mouth animation starts for that flame,
		// and the hold is set to the wait before the following flame, or to the schedule's
		// cooldown if this was the last. NextFlame becomes null after the last flame, so the next
		// time the hold runs out a new burst is picked.
		if (state.CasualFlames.NextFlame is { } nextFlame) {
			ListStep<PhantoonCasualFlame>? following = nextFlame.Following;
			state.CasualFlames.NextFlame = following;
			state.CasualFlames.Hold.LastFor(
				following is { } next ? next.Entry.WaitBeforeUpdates : state.CasualFlames.Schedule.Cooldown);
			state.MouthPart.StartAnimation(PhantoonPartSegment.MouthSpawnFlame);
			return;
		}

		// A new burst is chosen at random only after the previous one's cooldown. Its first flame
		// waits its own delay before the mouth animation.
		PhantoonCasualFlameSchedule schedule = PhantoonCasualFlameDefinitions.Burst
			.Choose(_room.Random.Generate());
		ListStep<PhantoonCasualFlame> firstFlame = ListStep<PhantoonCasualFlame>.FirstOf(schedule.Flames);
		state.CasualFlames.Schedule = schedule;
		state.CasualFlames.NextFlame = firstFlame;
		state.CasualFlames.Hold.LastFor(firstFlame.Entry.WaitBeforeUpdates);
	}

	private void SpawnPhantoonSpiralFlames(PhantoonEnemyState state) {
		// One flame per listed start angle; a flame that cannot be allocated is skipped inside
		// SpawnPhantoonSpiralFlame.
		foreach (TrigonometryAngle start in PhantoonFlameSpawns.SpiralStarts) {
			SpawnPhantoonSpiralFlame(state, start);
		}
	}

	//--------- Re-aiming, swooping and fading out ------------

	internal static void RunPhantoonEyeTracking(
			RoomEnemyPlace body,
			PhantoonEnemyState state,
			SamusState samus) {
		// When the hit window's wait runs out, the round's damage is cleared. A pending swoop is
		// consumed, so it happens once, and a 60-frame wait is armed before becoming solid. In
		// that case the method falls through, so the eye still tracks Samus on that frame.
		if (state.PhaseWait.StepRunsOut()) {
			state.Round.Damage = 0;
			if (state.WindowEnd == PhantoonWindowEnd.Swoop) {
				state.WindowEnd = PhantoonWindowEnd.EyeCloses;
				state.PhaseWait.LastFor(60);
				state.Phase = PhantoonPhase.BecomeSolidAndSwoop;
			} else {
				state.Phase = PhantoonPhase.WaitingOnEye;
				// Otherwise the window closes: the hit area shrinks to the solidifying centre, the
				// eye starts closing, body contact ignores Samus, and FlameRain is recorded as the
				// next pattern.
				state.ShowBody(PhantoonBodyHitArea.SolidifyingCentre);
				state.EyePart.StartAnimation(PhantoonPartSegment.EyeCloseAndPickNewPattern);
				body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
				state.NextPattern = PhantoonPatternChoice.FlameRain;
				return;
			}
		}
		// Runs on every frame except the one that starts closing the eye.
		PointPhantoonEyeAtSamus(body, state, samus);
	}

	internal static void BeginPhantoonVulnerableSwoop(
			RoomEnemyPlace body,
			PhantoonEnemyState state,
			SamusState samus) {
		// The eye is aimed before the swoop starts, so the first swoop frame already faces Samus.
		PointPhantoonEyeAtSamus(body, state, samus);
		state.Translucent = false;
		// Sets Phase to Swooping and arms the 360-frame swoop wait.
		BeginPhantoonSwoop(state);
		state.ShowBody(PhantoonBodyHitArea.WholeBody);
	}

	internal static void RunPhantoonSwoop(RoomEnemyPlace body, PhantoonEnemyState state, SamusState samus) {
		// Aiming and steering run on every frame, including the frame the wait runs out, so
		// movement does not pause at the change of phase.
		PointPhantoonEyeAtSamus(body, state, samus);
		MovePhantoonInSwoop(body, state, samus, PhantoonSwoopTarget.AboveSamus);
		if (!state.PhaseWait.StepRunsOut()) {
			return;
		}
		state.Phase = PhantoonPhase.FadeOutWhileSwooping;
		state.Translucent = true;
		state.ShowBody(PhantoonBodyHitArea.SolidifyingCentre);
		state.EyePart.StartAnimation(PhantoonPartSegment.EyeClose);
		body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
		// Resumes the body fade so that RunPhantoonFadeOutWhileSwooping, which does nothing once
		// the fade is finished, has a fade to advance.
		state.BodyFade.Resume();
		state.Round.Damage = 0;
	}

	/// Keeps swooping while the body fades out, then waits hidden before the next appearance.
	internal void RunPhantoonFadeOutWhileSwooping(
			RoomEnemyPlace body,
			PhantoonEnemyState state,
			SamusState samus) {
		// Steering continues during the fade, so the body keeps drifting while it disappears.
		MovePhantoonInSwoop(body, state, samus, PhantoonSwoopTarget.AboveSamus);
		AdvancePhantoonFadeOut(state, 12);
		if (!state.BodyFade.IsFinished) {
			return;
		}
		state.Phase = PhantoonPhase.WaitAfterFadeOut;
		// Waits 120 frames hidden before the next appearance is picked.
		state.PhaseWait.LastFor(120);
	}

	internal static void RunPhantoonHiddenWait(PhantoonEnemyState state) {
		if (state.PhaseWait.StepRunsOut()) {
			state.Phase = PhantoonPhase.PickNextAppearance;
		}
	}

	//--------- Round two, and the fading body ------------

	/// Places the boss on the right or left side of the path, then fades it in before the figure eight.
	internal void PlacePhantoonForNextFigureEight(RoomEnemyPlace body, PhantoonEnemyState state) {
		// One random number picks the side: path place 136 with the right appearance X, or place
		// 399 with the left appearance X. Both sides use a whole Y of 96.
		if (PhantoonRandomDefinitions.FigureEightStartsRight.IsTakenBy(_room.Random.Generate())) {
			state.FigureEight.PathPlace = PhantoonPath.At(136);
			body.Position = body.Position.WithWholeX(PhantoonPathDefinitions.RightAppearancePosition.X);
		} else {
			state.FigureEight.PathPlace = PhantoonPath.At(399);
			body.Position = body.Position.WithWholeX(PhantoonPathDefinitions.LeftAppearancePosition.X);
		}

		body.Position = body.Position.WithWholeY(96);
		state.FigureEight.Direction = PhantoonPathDirection.Forwards;
		state.FigureEight.Speed = PhantoonMotionDefinitions.FigureEightStartSpeed;
		state.NextPattern = PhantoonPatternChoice.FigureEight;
		// The direction is set to forwards before the second-round settings. If those settings
		// then reverse the path, the place is first shifted back one entry so that backwards steps
		// retrace the forward ones.
		ApplyPhantoonSecondRoundSettings(state);
		state.Phase = PhantoonPhase.FadeInBeforeFigureEight;
		state.BodyFade.Resume();
	}

	internal void RunPhantoonFadeInBeforeFigureEight(
			RoomEnemyPlace body,
			PhantoonEnemyState state) {
		// The figure eight does not move while fading in; it starts only once the phase changes.
		_phantoonPresentation.AdvancePhantoonFadeIn(
			body,
			state,
			12);
		if (state.BodyFade.IsFinished) {
			state.Phase = PhantoonPhase.MoveInFigureEightThenOpenEye;
		}
	}

	//--------- Flame rain ------------

	internal static void BeginPhantoonFlameRainVulnerableWindow(PhantoonEnemyState state) {
		// The fade is resumed so that the fade-in which follows has something to advance. The body
		// becomes opaque and hittable over its whole area, with the eye centred.
		state.BodyFade.Resume();
		state.Translucent = false;
		state.ShowBody(PhantoonBodyHitArea.WholeBody);
		state.EyePart.StartAnimation(PhantoonPartSegment.EyeballCentered);
		state.Phase = PhantoonPhase.FadeInDuringFlameRain;
	}

	internal void RunPhantoonFlameRainFadeIn(RoomEnemyPlace body, PhantoonEnemyState state) {
		// Passes 1 as the step count, where every other fade in this code passes 12.
		_phantoonPresentation.AdvancePhantoonFadeIn(
			body,
			state,
			1);
		if (!state.BodyFade.IsFinished) {
			return;
		}
		// Samus contact is restored only after the fade completes, and only then does the 90-frame
		// vulnerable window start.
		body.Contact = body.Contact.Without(EnemyContact.IgnoresSamus);
		state.Phase = PhantoonPhase.TrackSamusDuringFlameRain;
		state.PhaseWait.LastFor(90);
	}

	internal static void RunPhantoonFlameRainVulnerableWindow(RoomEnemyPlace body, PhantoonEnemyState state) {
		// The eye is not re-aimed during this window; only the wait is stepped.
		if (!state.PhaseWait.StepRunsOut()) {
			return;
		}

		state.Round.Damage = 0;
		// A pending swoop is consumed, and FlameRain is recorded so the swoop leads back into this
		// pattern. Without a pending swoop, the body fades out with the eye closed and contact
		// ignoring Samus.
		if (state.WindowEnd == PhantoonWindowEnd.Swoop) {
			state.WindowEnd = PhantoonWindowEnd.EyeCloses;
			state.NextPattern = PhantoonPatternChoice.FlameRain;
			BeginPhantoonSwoop(state);
		} else {
			state.Phase = PhantoonPhase.FadeOutDuringFlameRain;
			state.BodyFade.Resume();
			state.ShowBody(PhantoonBodyHitArea.SolidifyingCentre);
			state.EyePart.StartAnimation(PhantoonPartSegment.EyeClose);
			body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
			state.Translucent = true;
		}
	}

	internal void RunPhantoonFlameRainFadeOut(PhantoonEnemyState state) {
		AdvancePhantoonFadeOut(state, 12);
		if (!state.BodyFade.IsFinished) {
			return;
		}
		state.Phase = PhantoonPhase.SpawnFlameRain;
		// The hidden time before the rain is chosen at random.
		state.PhaseWait.LastFor(PhantoonRandomDefinitions.RainHiding.Choose(_room.Random.Generate()));
	}

	internal void RunPhantoonHiddenFlameRain(RoomEnemyOccupant occupant, RoomEnemyPlace body, PhantoonEnemyState state) {
		if (!state.PhaseWait.StepRunsOut()) {
			return;
		}

		// A later rain pattern is picked at random. It sets both the path place and the body
		// position, so the figure eight resumes forwards from where the body reappears.
		PhantoonRainPattern pattern = PhantoonRainPatternDefinitions.LaterRain.Choose(_room.Random.Generate());
		state.FigureEight.PathPlace = PhantoonPath.At(pattern.PathPlace);
		body.Position = body.Position.WithWhole(pattern.BodyPosition);
		state.FigureEight.Direction = PhantoonPathDirection.Forwards;
		state.Phase = PhantoonPhase.BecomeSolidAfterFlameRain;
		// Spawned after the phase change, on the same frame that the body is placed.
		SpawnPhantoonFlameRain(occupant, body, pattern);
	}

	/// Keeps moving in the figure eight while fading out, then rains flames with the pattern for the
	/// half of the room the body is in.
	internal void RunPhantoonInitialFlameRain(
			RoomEnemyOccupant occupant,
			RoomEnemyPlace body,
			PhantoonEnemyState state) {
		// Fading, moving and casual flames all advance on each frame until the eye-closed wait
		// runs out.
		AdvancePhantoonFadeOut(state, 12);
		StepPhantoonFigureEight(body, state.FigureEight);
		StepPhantoonCasualFlameSchedule(state);

		if (!state.Round.EyeClosedWait.StepRunsOut()) {
			return;
		}
		state.WindowEnd = PhantoonWindowEnd.EyeCloses;
		state.Phase = PhantoonPhase.BecomeSolidAfterFlameRain;
		// Picks the first rain by the body's whole X: below 128 uses the left-half pattern. For
		// example, X 200 uses the right-half pattern.
		PhantoonRainPattern pattern = body.Position.X.Whole < 128
			? PhantoonRainPatternDefinitions.FirstRainFromLeftHalf
			: PhantoonRainPatternDefinitions.FirstRainFromRightHalf;
		SpawnPhantoonFlameRain(occupant, body, pattern);
	}

	//--------- The final attack ------------

	internal void RunPhantoonFadeOutBeforeRage(PhantoonEnemyState state) {
		AdvancePhantoonFadeOut(state, 12);
		if (!state.BodyFade.IsFinished) {
			return;
		}
		state.Phase = PhantoonPhase.MoveToTopCenterForRage;
		// Waits 120 frames hidden before appearing at the rage position.
		state.PhaseWait.LastFor(120);
	}

	internal static void RunPhantoonRageHiddenWait(RoomEnemyPlace body, PhantoonEnemyState state) {
		if (!state.PhaseWait.StepRunsOut()) {
			return;
		}
		state.Phase = PhantoonPhase.FadeInForRage;
		// The body is moved while hidden, then the fade is resumed for RunPhantoonRageFadeIn.
		body.Position = body.Position.WithWhole(PhantoonArenaDefinitions.RageStart);
		state.BodyFade.Resume();
	}

	internal void RunPhantoonRageFadeIn(RoomEnemyPlace body, PhantoonEnemyState state) {
		_phantoonPresentation.AdvancePhantoonFadeIn(
			body,
			state,
			12);
		if (!state.BodyFade.IsFinished) {
			return;
		}
		state.Phase = PhantoonPhase.Enraged;
		// The first wave comes after a 4-frame wait.
		state.PhaseWait.LastFor(4);
		// Resumed again so that the fade-out after the rage has a running fade to advance.
		state.BodyFade.Resume();
	}

	internal void RunPhantoonRage(PhantoonEnemyState state) {
		if (!state.PhaseWait.StepRunsOut()) {
			return;
		}

		// The wave count selects between the odd and even start sets, so alternating waves can use
		// different flame layouts.
		foreach (PhantoonRageFlameStart start in PhantoonCadenceDefinitions.OddRageWave
				.IsInSecondHalfAt(state.RageWaveCount)
			? PhantoonFlameSpawns.OddRageWave
			: PhantoonFlameSpawns.EvenRageWave) {
			SpawnPhantoonRageFlame(state, start);
		}
		_audio.QueueEnemySound(PhantoonRageDefinitions.WaveSound, PhantoonRageDefinitions.WaveSoundPriority);

		// Waves follow every 128 frames until eight have been sent, counted 0 to 7. The count is
		// then reset to 0, so a later rage starts again from the first wave.
		state.RageWaveCount++;
		if (state.RageWaveCount < 8) {
			state.PhaseWait.LastFor(128);
			return;
		}

		state.EyePart.StartAnimation(PhantoonPartSegment.EyeClose);
		state.RageWaveCount = 0;
		state.Phase = PhantoonPhase.FadeOutAfterRage;
	}

	internal void RunPhantoonRageFadeOut(PhantoonEnemyState state) {
		AdvancePhantoonFadeOut(state, 12);
		if (!state.BodyFade.IsFinished) {
			return;
		}
		state.Phase = PhantoonPhase.WaitAfterFadeOut;
		state.PhaseWait.LastFor(120);
	}

	//--------- Swoop movement and shared helpers ------------

	private static void BeginPhantoonSwoop(PhantoonEnemyState state) {
		// Both velocity components start at SwoopStartSpeed. The target X starts at 0 and sweeps
		// rightwards.
		state.Swoop.Velocity = new PixelVelocity<RoomPixels>(
			PhantoonArenaDefinitions.SwoopStartSpeed, PhantoonArenaDefinitions.SwoopStartSpeed);
		state.Swoop.TargetX = 0;
		state.Swoop.TargetReturning = false;
		state.Phase = PhantoonPhase.Swooping;
		state.PhaseWait.LastFor(360);
	}

	/// Sweeps a target X back and forth across the room and pulls the velocity towards it and towards
	/// the target height, then clamps the body inside the swoop bounds.
	internal static void MovePhantoonInSwoop(
			RoomEnemyPlace body,
			PhantoonEnemyState state,
			SamusState samus,
			PhantoonSwoopTarget target) {
		// Changes made through the swoop local variable reach state.Swoop, because that same
		// object is read and written throughout.
		PhantoonSwoopState swoop = state.Swoop;
		if (swoop.TargetReturning) {
			// The target moves 2 pixels per frame, from 0 to 256 and back: 128 frames each way.
			// The exact check against 0 works because the target stays even.
			swoop.TargetX -= 2;
			if (swoop.TargetX == 0) {
				swoop.TargetReturning = false;
			}
		} else {
			swoop.TargetX += 2;
			if (swoop.TargetX >= 256) {
				swoop.TargetReturning = true;
			}
		}

		SignedEightEight velocityX = swoop.Velocity.X;
		// LiesBefore compares positions across the room edge. If the target lies before the body,
		// the X velocity is pulled negative until it drops below the negative threshold. Otherwise
		// it is pulled positive until it reaches the positive limit.
		if (DistanceAcrossRoomEdge.LiesBefore(swoop.TargetX, body.Position.X.Whole)) {
			if (velocityX >= PhantoonMotionDefinitions.SwoopNegativeXThreshold) {
				velocityX -= PhantoonMotionDefinitions.SwoopHorizontalPull;
			}
		} else if (velocityX < PhantoonMotionDefinitions.SwoopPositiveXLimit) {
			velocityX += PhantoonMotionDefinitions.SwoopHorizontalPull;
		}
		swoop.Velocity = swoop.Velocity.WithX(velocityX);
		body.Position = body.Position.AdvanceX(swoop.Velocity.X.ToSixteenSixteenDelta());

		// Keeps the whole X between -64 and 448, so the swoop can carry the body past the room's
		// sides but only that far.
		if (DistanceAcrossRoomEdge.LiesBefore(body.Position.X.Whole, -64)) {
			body.Position = OffRoomPlaces.WithWholeX<RoomPixels>(
				body.Position, -64);
		} else if (!DistanceAcrossRoomEdge.LiesBefore(
				body.Position.X.Whole, 448)) {
			body.Position = body.Position.WithWholeX(448);
		}

		// The target height is a fixed 112 for the death height, and otherwise 48 pixels above
		// Samus. For example, Samus at Y 180 gives a target of 132.
		int targetY = target == PhantoonSwoopTarget.DeathHeight
			? 112
			: OffRoomPlaces.Place(samus.Position.Y.Whole - 48);
		SignedEightEight velocityY = swoop.Velocity.Y;
		if (DistanceAcrossRoomEdge.LiesBefore(targetY, body.Position.Y.Whole)) {
			if (velocityY >= PhantoonMotionDefinitions.SwoopNegativeYThreshold) {
				velocityY -= PhantoonMotionDefinitions.SwoopVerticalPull;
			}
		} else if (velocityY < PhantoonMotionDefinitions.SwoopPositiveYLimit) {
			velocityY += PhantoonMotionDefinitions.SwoopVerticalPull;
		}
		swoop.Velocity = swoop.Velocity.WithY(velocityY);
		body.Position = body.Position.AdvanceY(swoop.Velocity.Y.ToSixteenSixteenDelta());

		// Keeps the whole Y between 64 and 216.
		if (DistanceAcrossRoomEdge.LiesBefore(body.Position.Y.Whole, 64)) {
			body.Position = body.Position.WithWholeY(64);
		} else if (!DistanceAcrossRoomEdge.LiesBefore(body.Position.Y.Whole, 216)) {
			body.Position = body.Position.WithWholeY(216);
		}
	}

	/// Picks one of eight gaze directions; within 32 pixels on one axis the eye looks straight along
	/// the other axis.
	internal static void PointPhantoonEyeAtSamus(
			RoomEnemyPlace body,
			PhantoonEnemyState state,
			SamusState samus) {
		// Compares whole positions only. The Y test comes first, so an offset of (10, 10) looks
		// East. (10, 50) looks South, and (-40, -50) looks NorthWest.
		Offset16<RoomPixels> toSamus = samus.Position.Whole - body.Position.Whole;
		CompassDirection direction;
		if (Math.Abs(toSamus.Y) < 32) {
			direction = toSamus.X < 0 ? CompassDirection.West : CompassDirection.East;
		} else if (Math.Abs(toSamus.X) < 32) {
			direction = toSamus.Y < 0 ? CompassDirection.North : CompassDirection.South;
		} else if (toSamus.X < 0) {
			direction = toSamus.Y < 0 ? CompassDirection.NorthWest : CompassDirection.SouthWest;
		} else {
			direction = toSamus.Y < 0 ? CompassDirection.NorthEast : CompassDirection.SouthEast;
		}
		state.EyePart.StartAnimation(PhantoonEyeGaze.EyeAnimation(direction));
	}

	internal void AdvancePhantoonFadeOut(PhantoonEnemyState state, int steps) {
		// Steps only on frames where FadeStep is due. A finished fade is left alone, so extra
		// calls after it completes change nothing.
		if (!PhantoonCadenceDefinitions.FadeStep.IsDue(_frameContext.FrameCounter)
			|| state.BodyFade.IsFinished) {
			return;
		}
		// A remaining count is passed, with the step count, to blend the colours towards the
		// faded-out look. No count means the fade is done and the colours are completed.
		int? remaining = state.BodyFade.TakeStep(steps);
		if (remaining is int value) {
			state.Colours.Fade(PhantoonBodyLook.FadedOut, value, steps);
		} else {
			state.Colours.CompleteFade();
		}
	}

	//--------- Flames ------------

	private void SpawnPhantoonFlameRain(
			RoomEnemyOccupant occupant,
			RoomEnemyPlace body,
			PhantoonRainPattern pattern) {
		// Eight flames walk the column cycle from the pattern's first column, wrapping if it has
		// fewer columns. Their hang times are 8, 16 and so on up to 64 updates, so they drop one
		// after another.
		ListStep<int> column = pattern.FirstColumn;
		int hang = 8;
		for (int flame = 0; flame < 8; flame++) {
			SpawnPhantoonRainFlame(occupant, body, column.Entry, hang);
			column = column.NextInCycle;
			hang += 8;
		}
	}

	internal void PickPhantoonSecondRoundPattern(PhantoonEnemyState state) {
		ApplyPhantoonSecondRoundSettings(state);
		// Only flame rain resumes the fade, because that pattern begins by fading out.
		state.Phase = state.NextPattern == PhantoonPatternChoice.FlameRain
			? PhantoonPhase.FadeOutBeforeFirstFlameRain
			: PhantoonPhase.MoveInFigureEightThenOpenEye;
		if (state.NextPattern == PhantoonPatternChoice.FlameRain) {
			state.BodyFade.Resume();
		}
	}

	/// <summary>
	/// Arms a 60-frame phase wait and a random eye-closed wait. The frame counter then decides the
	/// direction, and the figure eight always restarts in the EasingIn stage.
	/// </summary>
	private void ApplyPhantoonSecondRoundSettings(PhantoonEnemyState state) {
		state.PhaseWait.LastFor(60);
		state.Round.EyeClosedWait.LastFor(PhantoonRandomDefinitions.EyeClosed.Choose(_room.Random.Generate()));
		if (PhantoonCadenceDefinitions.FigureEightReverses.IsInSecondHalfAt(_frameContext.FrameCounter)) {
			if (state.FigureEight.Direction == PhantoonPathDirection.Forwards) {
				// Going forwards from p lands on p+1 after adding entry p. Stepping back one place
				// when switching to backwards makes the first backwards step subtract that same
				// entry. The shift in the other branch does the opposite.
				state.FigureEight.PathPlace = state.FigureEight.PathPlace.PreviousInCycle;
			}
			// Backwards starts at zero speed, while forwards starts at FigureEightStartSpeed.
			state.FigureEight.Speed = PhantoonPathSpeed.Zero;
			state.FigureEight.Stage = PhantoonFigureEightStage.EasingIn;
			state.FigureEight.Direction = PhantoonPathDirection.Backwards;
		} else {
			if (state.FigureEight.Direction == PhantoonPathDirection.Backwards) {
				state.FigureEight.PathPlace = state.FigureEight.PathPlace.NextInCycle;
			}
			state.FigureEight.Speed = PhantoonMotionDefinitions.FigureEightStartSpeed;
			state.FigureEight.Stage = PhantoonFigureEightStage.EasingIn;
			state.FigureEight.Direction = PhantoonPathDirection.Forwards;
		}
	}

	internal void SpawnPhantoonCasualFlame(RoomEnemyOccupant occupant, RoomEnemyPlace body) {
		EnemyProjectile? flame = AllocateDestroyableFlame(occupant, body);
		if (flame is null) {
			return;
		}
		// Casual flames fall from the mouth with no sideways speed. They cannot damage Samus and
		// do not block her projectiles.
		flame.Velocity = flame.Velocity.WithX(SignedEightEight.Zero);
		flame.Position = flame.Position.WithWhole(body.Position.Whole + PhantoonArenaDefinitions.MouthOffset);
		flame.StartAnimation(
			new PhantoonFlameAnimation(
				_combat.DestroyableFlame,
				PhantoonFlameSegment.CasualFallingKindling));
		flame.StartMotion(_combat.DestroyableFlame.CasualFalling);
		flame.CanDamageSamus = false;
		flame.BlocksSamusProjectiles = false;
	}

	internal void SpawnPhantoonRageFlame(PhantoonEnemyState phantoon, PhantoonRageFlameStart start) {
		RoomEnemyPlace body = phantoon.Body;
		EnemyProjectile? flame = AllocateDestroyableFlame(phantoon.BodyOccupant, body);
		if (flame is null) {
			return;
		}
		// Each rage flame orbits from its own start angle, and the turn per update is taken from
		// its start.
		_combat.DestroyableFlame.Orbits.Start(
			flame,
			new PhantoonOrbitingFlameState(phantoon, start.Angle)
				{
					TurnPerUpdate = PhantoonFlameSpawns.RageTurnPerUpdate(start)
				});
		flame.Position = flame.Position.WithWhole(body.Position.Whole + PhantoonArenaDefinitions.MouthOffset);
		flame.StartMotion(_combat.DestroyableFlame.RageOrbiting);
	}

	internal void SpawnPhantoonSpiralFlame(PhantoonEnemyState phantoon, TrigonometryAngle start) {
		RoomEnemyPlace body = phantoon.Body;
		EnemyProjectile? flame = AllocateDestroyableFlame(phantoon.BodyOccupant, body);
		if (flame is null) {
			return;
		}
		_combat.DestroyableFlame.Orbits.Start(flame, new PhantoonOrbitingFlameState(phantoon, start));
		// Spiral flames start at the flame-circle centre rather than at the mouth.
		flame.Position = flame.Position.WithWhole(body.Position.Whole + PhantoonArenaDefinitions.FlameCircleCentre);
		flame.StartMotion(_combat.DestroyableFlame.SpiralOrbiting);
	}

	internal void SpawnPhantoonRainFlame(
			RoomEnemyOccupant occupant,
			RoomEnemyPlace body,
			int columnX,
			int hangUpdates) {
		EnemyProjectile? flame = AllocateDestroyableFlame(occupant, body);
		if (flame is null) {
			return;
		}
		// The hang time goes into the rain state. Each flame is placed at its column's X and a
		// whole Y of 40 before falling.
		_combat.DestroyableFlame.Rains.Start(flame, new PhantoonRainFlameState(hangUpdates));
		flame.Position = flame.Position.WithWholeX(columnX);
		flame.Position = flame.Position.WithWholeY(40);
		flame.StartMotion(_combat.DestroyableFlame.RainFalling);
	}

	private EnemyProjectile? AllocateDestroyableFlame(
			RoomEnemyOccupant occupant,
			RoomEnemyPlace body) {
		// Every destroyable flame is allocated here with the burning animation. When the engine
		// returns null, each caller returns without spawning.
		EnemyProjectile? flame = _projectiles.AllocateEnemyProjectile(
			RoomEnemyProjectileKind.PhantoonDestroyableFlame,
			_combat.DestroyableFlame,
			SpriteGraphics.SpawnedBy(occupant, body.Shading),
			new PhantoonFlameAnimation(_combat.DestroyableFlame, PhantoonFlameSegment.Burning));
		if (flame is null) {
			return null;
		}
		//A spawned flame drops the fractional part of its position.
		flame.Position = flame.Position.WithoutFractions();
		// Y velocity is cleared here; callers then set the position and any other velocity.
		flame.Velocity = flame.Velocity.WithY(SignedEightEight.Zero);
		return flame;
	}
}
