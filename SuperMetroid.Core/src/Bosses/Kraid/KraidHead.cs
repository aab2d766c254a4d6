/*
 * Runs Kraid's head through the fight and drives his health colours. Each update the hurt flash
 * steps, and on a new shade a lookup table applies either the hurt eye colours or the colours of a
 * health band derived from current against initial health. That shading is then copied to every
 * part. Phase methods move a Fighting run between thinking, mouth-open attack or reaction, and eye
 * glow and unglow. The head animation advances only when the head hold runs out. While the mouth
 * is open, rocks are spat as projectiles.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidHead(
	EnemyRoomBinding room,
	EnemyProjectileEngine projectiles,
	KraidEncounterAccess access,
	KraidBackground background,
	KraidProjectiles.RockBehavior spitRock)
{
	private readonly EnemyRoomBinding _room = room;
	private readonly EnemyProjectileEngine _projectiles = projectiles;
	private readonly KraidEncounterAccess _access = access;
	private readonly KraidBackground _background = background;
	private readonly KraidProjectiles.RockBehavior _spitRock =
		Ensure.NotNull(spitRock);

	internal void RunKraidHurtColours(RoomEnemyPlace body, KraidEnemyState state)
	{
		// At zero health the flash is settled and band colours are applied at once, without
		// waiting for a new flash frame.
		if (body.Health == 0)
		{
			state.SettleHurtFlash();
			UpdateKraidHealthColours(body, state, KraidHurtFlashShade.BandColours);
			return;
		}

		// Colours change only on updates where the flash reaches a new frame.
		if (state.HurtFlash.StepToNewFrame() is { } shown)
			UpdateKraidHealthColours(body, state, shown);
	}

	/// <summary>
	/// Built lazily on first use. The band entry recomputes the band from health each time it runs.
	/// </summary>
	private IdentityTable<KraidHurtFlashShade, Action<RoomEnemyPlace, KraidEnemyState>>
		UpdateKraidHealthColoursForKraidHurtFlashShade => field ??=
		new IdentityTable<KraidHurtFlashShade, Action<RoomEnemyPlace, KraidEnemyState>>(
			new Dictionary<KraidHurtFlashShade, Action<RoomEnemyPlace, KraidEnemyState>>
			{
				[KraidHurtFlashShade.HurtColours] = (_, state) =>
					state.Colours.ShowHurtFlash(_background.EyeColours.Hurt, _background.EyeColours.Shaded),
				[KraidHurtFlashShade.BandColours] = (body, state) =>
				{
					var band = HealthBand(body, state);
					state.Colours.ShowBand(band, BandEyes(band), _background.EyeColours.Shaded);
				},
			});

	internal void UpdateKraidHealthColours(
		RoomEnemyPlace body, KraidEnemyState state, KraidHurtFlashShade shown)
	{
		UpdateKraidHealthColoursForKraidHurtFlashShade[shown](body, state);
		// Every part location gets the shading read after the table action ran, so all parts
		// follow the colours it just set.
		var shading = state.Colours.Parts;
		foreach (var location in state.Parts.All)
			location.Shading = shading;
	}

	internal ReadOnlySpan<RgbColor> BandEyes(KraidHealthBand band) =>
		_background.EyeColours.Of(band);

	internal static KraidHealthBand InitialBand(RoomEnemyPlace body, KraidEnemyState state) =>
		HealthBand(body, state);

	private static KraidHealthBand HealthBand(RoomEnemyPlace body, KraidEnemyState state) =>
		KraidHealthBand.Of(body.Health, state.InitialHealth);

	/// <summary>
	/// Each entry to thinking through this method re-places the lints and draws a fresh random
	/// wait.
	/// </summary>
	internal void SetupKraidFirstPhaseThinking(
		RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		fight.Phase = KraidFightPhase.FirstPhaseThinking;
		state.Parts.PlaceLintsAtBodyHeights(body);
		state.ThinkingWait.LastFor(ChooseKraidThinkingUpdates());
	}

	internal void RunKraidMouthOpenAttack(
		RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		// When the head animation ends, Kraid returns to thinking and closes his mouth, and no
		// rock is spat on that update.
		if (AdvanceKraidHeadAnimationToItsEnd(state, fight.Head))
		{
			SetupKraidFirstPhaseThinking(body, state, fight);
			CloseKraidMouth(state, fight);
			return;
		}

		// A rock is spat only while the open frame is displayed and the cadence finds the
		// remaining hold count due.
		if (state.DisplayedHeadFrame == KraidHeadFrame.Open
			&& KraidCadenceDefinitions.MouthSpitRock.IsDue(state.HeadHold.UpdatesLeft))
		{
			SpawnKraidSpitRock(body);
			_access.RequestKraidSound(KraidSoundDefinitions.RockSpit);
		}
	}

	internal void AdvanceKraidHeadAnimation(KraidEnemyState state, KraidRisenHead head)
	{
		// A pose is played only on the update where the hold runs out, and a held result leaves
		// the pose unchanged.
		if (state.HeadHold.StepRunsOut()
			&& PlayKraidHeadAnimation(head) is AnimationShown<KraidHeadSegment, KraidHeadFrame>.Frame shown)
			state.ShowHeadPose(shown);
	}

	/// <summary>
	/// Because of &amp;&amp;, the animation is stepped only when the hold runs out. Otherwise false
	/// is returned and nothing advances.
	/// </summary>
	internal bool AdvanceKraidHeadAnimationToItsEnd(KraidEnemyState state, KraidRisenHead head) =>
		state.HeadHold.StepRunsOut()
		&& RunKraidHeadAnimationStep(state, head)
		== KraidHeadAnimationResult.AnimationEnded;

	internal KraidHeadAnimationResult RunKraidHeadAnimationStep(
		KraidEnemyState state, KraidRisenHead head)
	{
		// Playback yields only held or frame outcomes, so a held result is reported as the
		// animation's end.
		if (PlayKraidHeadAnimation(head) is not AnimationShown<KraidHeadSegment, KraidHeadFrame>.Frame shown)
			return KraidHeadAnimationResult.AnimationEnded;
		state.ShowHeadPose(shown);
		return KraidHeadAnimationResult.PoseShown;
	}

	private AnimationShown<KraidHeadSegment, KraidHeadFrame> PlayKraidHeadAnimation(
		KraidRisenHead head)
	{
		var playback = head.Playback;
		var place = playback.Place;
		// The place is copied out and passed by ref so playback can move it. Cues met on the way
		// are published as sounds.
		var shown = KraidHeadAnimations.Segments.PlayToNextFrame(
			playback.Animation, ref place, PublishKraidHeadCue);
		// Writing the moved place back lets the next call resume from it.
		head.Playback = playback with { Place = place };
		// Paused, ended or any other outcome throws.
		return shown is AnimationShown<KraidHeadSegment, KraidHeadFrame>.Held or AnimationShown<KraidHeadSegment, KraidHeadFrame>.Frame
			? shown
			: shown is AnimationShown<KraidHeadSegment, KraidHeadFrame>.Paused or AnimationShown<KraidHeadSegment, KraidHeadFrame>.Ended
				? throw new InvalidOperationException($"Kraid's head animations never reach {shown}.")
				: throw new InvalidOperationException($"Undefined animation outcome {shown}.");
	}

	private IdentityTable<KraidHeadCue, Action>
		PublishKraidHeadCueForKraidHeadCue => field ??=
		new IdentityTable<KraidHeadCue, Action>(new Dictionary<KraidHeadCue, Action>
		{
			[KraidHeadCue.Roar] = () => _access.RequestKraidSound(KraidSoundDefinitions.HeadRoar),
			[KraidHeadCue.DyingCry] = () => _access.RequestKraidSound(KraidSoundDefinitions.HeadDyingCry),
		});

	private void PublishKraidHeadCue(KraidHeadCue cue) =>
		PublishKraidHeadCueForKraidHeadCue[cue]();

	internal void RunKraidMouthOpenReaction(KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		// Unlike the attack, the reaction neither re-places lints nor draws a new wait before
		// returning to thinking.
		if (!AdvanceKraidHeadAnimationToItsEnd(state, fight.Head))
			return;
		fight.Phase = KraidFightPhase.FirstPhaseThinking;
		CloseKraidMouth(state, fight);
	}

	private static void CloseKraidMouth(KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		state.HoldClosedMouth();
		// When the reopen allowance is spent, this overrides the thinking phase the caller just
		// set, moving to the wait before the eye glow with PhaseWait set to 64.
		if (state.SpendMouthReopenAsMouthCloses())
		{
			fight.Phase = KraidFightPhase.WaitBeforeEyeGlow;
			state.BodyState.PhaseWait.LastFor(64);
		}
	}

	internal void InitializeKraidEyeGlow(KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		fight.Phase = KraidFightPhase.GlowEye;
		// The first glow step runs in the same update the segment starts.
		fight.Head.Start(KraidHeadSegment.EyeGlow, state.HeadHold);
		GlowKraidEye(state, fight);
	}

	internal void GlowKraidEye(KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		AdvanceKraidHeadAnimation(state, fight.Head);
		if (state.Colours.GlowEyes())
			fight.Phase = KraidFightPhase.UnglowEye;
	}

	internal void UnglowKraidEye(RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		// The eyes fade back to the current band's colours. When UnglowEyes reports true, the roar
		// segment starts the mouth-open reaction.
		if (state.Colours.UnglowEyes(BandEyes(HealthBand(body, state))))
		{
			fight.Phase = KraidFightPhase.MouthOpenReaction;
			fight.Head.Start(KraidHeadSegment.Roar, state.HeadHold);
		}
	}

	internal void SpawnKraidSpitRock(RoomEnemyPlace body)
	{
		var spawned = _projectiles.AllocateEnemyProjectile(
			RoomEnemyProjectileKind.KraidSpitRock, _spitRock,
			SpriteGraphics.SharedIn(KraidColours.RocksShading),
			new KraidRockAnimation(_spitRock, KraidRockSegment.SharedPose));
		// If allocation returns null, the spit is skipped and no random number is read.
		if (spawned is null)
			return;
		// The rock starts at a fixed offset from the body, with its horizontal speed picked by the
		// roll and a fixed vertical speed.
		var roll = _access.ReadKraidRandomNumber();
		spawned.Position = FixedPosition<RoomPixels>.FromWhole(
			body.Position.Whole + KraidArenaDefinitions.SpitRockOffset);
		spawned.Velocity = spawned.Velocity
			.WithX(KraidRockLaunchDefinitions.SpitLaunch.Choose(roll));
		spawned.Velocity = spawned.Velocity
			.WithY(KraidArenaDefinitions.SpitRockRise);
	}

	/// <summary>
	/// A step count drawn from the room random source is multiplied by the updates per step. For
	/// example, 3 steps of 8 updates would give a 24-update wait.
	/// </summary>
	internal int ChooseKraidThinkingUpdates() =>
		KraidRandomDefinitions.ThinkingDelaySteps.Choose(_room.Random.Read())
		* KraidArenaDefinitions.ThinkingDelayStepUpdates;
}
