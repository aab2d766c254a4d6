/*
 * Runs the Skree's per-update behaviour as a small state machine. A handler table, built on first
 * use, maps the current action to a step: wait until Samus is close horizontally, start the dive,
 * fall toward her, then sink into the floor before the enemy is removed. The step from
 * PreparingAttack to AttackReady comes from an animation cue seen during animation advance, so the
 * PreparingAttack handler itself does nothing. Shot and bomb deaths both scatter a debris burst
 * through the shared projectile engine.
 */
namespace SuperMetroid.Core.Enemies.Skree;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;

/// <summary>
/// Skree AI: waits above Samus, dives toward her, burrows into the floor, and scatters debris when killed.
/// </summary>
internal sealed partial class SkreeBehavior : IEnemySpecies, Enemies.IEnemySpawnFactory<EnemySpawnSettings>, Enemies.IEnemyEntityFactory, IStateGraphNode
{
	private readonly EnemyAudioQueue _audio;
	private readonly EnemyProjectileEngine _projectiles;
	private readonly EnemyDeathsAndDrops _deathsAndDrops;

	public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place,
		Enemies.EnemyCommonParticipation common) =>
		EnemyOccupant.Running(new SkreeEntity(this, occupant, place, common));

	public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Skree];

	internal SkreeBehavior(EnemyAudioQueue audio, EnemyProjectileEngine projectiles, EnemyDeathsAndDrops deathsAndDrops)
	{
		this._audio = audio;
		this._projectiles = projectiles;
		this._deathsAndDrops = deathsAndDrops;
	}

	/// <summary>
	/// New Skrees start idle, with the idling animation placed at its first frame.
	/// </summary>
	internal static SkreeEnemyState InitializeSkree() =>
		new(SkreeAction.Idling)
		{
			Playback = new(SkreeMetareeAnimations.StartingWith(SkreeMetareeSegment.SkreeIdling), Animation.AnimationPlace.StartOfAnimation),
		};

	/// <summary>
	/// Built on the first RunSkreeMain call and then reused, so the handler closures keep this
	/// instance's audio queue.
	/// </summary>
	private IdentityTable<SkreeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, Samus.SamusState, RoomLevelData, SkreeEnemyState>>?
		RunSkreeMainForSkreeAction;

	private IdentityTable<SkreeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, Samus.SamusState, RoomLevelData, SkreeEnemyState>>
		MakeRunSkreeMainForSkreeAction() => new(new Dictionary<SkreeAction, Action<RoomEnemyOccupant, RoomEnemyPlace, Samus.SamusState, RoomLevelData, SkreeEnemyState>>
		{
			[SkreeAction.Idling] = (_, place, samus, level, state) =>
			{
				// Compares whole pixels only: a Skree at x 100 with Samus at 60 gives 40, under
				// 48, so it starts preparing; at x 148 the gap of 48 keeps it idle.
				if (int.Abs(place.Position.X.Whole - samus.Position.X.Whole) < 48)
				{
					StartSkreeAnimation(place, state, SkreeMetareeSegment.SkreePreparingAttack);
					state.Action = SkreeAction.PreparingAttack;
				}
			},
			[SkreeAction.PreparingAttack] = (_, place, samus, level, state) =>
			{
			},
			[SkreeAction.AttackReady] = (_, place, samus, level, state) =>
			{
				// This runs for a single update, because it switches straight to Diving after
				// starting the dive animation and screech.
				StartSkreeAnimation(place, state, SkreeMetareeSegment.SkreeDiving);
				state.Action = SkreeAction.Diving;
				this._audio.QueueEnemySound((SoundEffectId)EnemySound.Screech, SoundRequestPriority.Normal);
			},
			[SkreeAction.Diving] = (_, place, samus, level, state) => RunSkreeDive(place, state, samus, level),
			[SkreeAction.Burrowing] = (occupant, place, samus, level, state) => RunSkreeBurrow(occupant, place, state),
		});

	internal void RunSkreeMain(RoomEnemyOccupant occupant, RoomEnemyPlace place, SkreeEnemyState state, Samus.SamusState samus,
		RoomLevelData level) =>
		(this.RunSkreeMainForSkreeAction ??= this.MakeRunSkreeMainForSkreeAction())[state.Action].Invoke(occupant, place, samus, level, state);

	private void RunSkreeDive(RoomEnemyPlace place, SkreeEnemyState state, Samus.SamusState samus, RoomLevelData level)
	{
		// Probes for an attachment block DiveStep pixels below; on contact the Skree does not move
		// this update and switches to burrowing.
		if (EnemyTerrain.EnemyMeetsAttachmentBlockBelow(level, place, SignedSixteenSixteen.FromWholePixels(SkreeMotionDefinitions.DiveStep)))
		{
			place.AnimationClock.Restart();
			// Burrowing lasts 21 updates, counted from the restarted animation clock.
			state.BurrowTimer = UpdateCountdown.For(21);
			state.Action = SkreeAction.Burrowing;
			this._audio.QueueEnemySound((SoundEffectId)EnemySound.Burrow, SoundRequestPriority.Normal);
			return;
		}

		// Each dive update falls 6 pixels and drifts 1 pixel toward Samus; when both X values are
		// equal it drifts left.
		place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 6);
		place.Position = place.Position.WithWholeX(
			place.Position.X.Whole + TowardDirection.Toward(1, place.Position.X.Whole >= samus.Position.X.Whole ? HorizontalDirection.Left : HorizontalDirection.Right));
	}

	private void RunSkreeBurrow(RoomEnemyOccupant occupant, RoomEnemyPlace place, SkreeEnemyState state)
	{
		// When the countdown ends, the Skree is marked deleted rather than killed, so this path
		// starts no death or drop.
		if (state.BurrowTimer.StepEnds())
		{
			place.Presence = place.Presence.With(EnemyPresence.Deleted);
			return;
		}

		// Debris bursts when the countdown reads 8, partway through the burrow.
		if (state.BurrowTimer.UpdatesLeft == 8)
			SkreeMetareeParticles.SpawnBurst(this._projectiles, occupant, place, SkreeMetareeParticleSegment.Skree);

		// Sinks one pixel each burrow update.
		place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 1);
	}

	internal static void StartSkreeAnimation(RoomEnemyPlace place, SkreeEnemyState state, SkreeMetareeSegment animation) =>
		state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, SkreeMetareeAnimations.StartingWith(animation));

	internal void RunSkreeMainAi(RoomEnemyOccupant occupant, RoomEnemyPlace place, SkreeEnemyState skreeEnemyState, IEnemyAiFrame frame) =>
		this.RunSkreeMain(occupant, place, skreeEnemyState, frame.Samus, frame.Level);

	/// <summary>
	/// Cues are passed to SkreeMetareeCues.Apply, with ReadySkreeAttack as the callback; this is
	/// the only place shown that moves a preparing Skree on to AttackReady.
	/// </summary>
	internal static void AdvanceSkreeTypedAnimation(RoomEnemyPlace place, SkreeEnemyState skreeEnemyState) =>
		EnemyAnimationPlayback.Advance(
			place, skreeEnemyState, SkreeMetareeAnimations.Segments,
			state => state.Playback,
			(state, playback) => state.Playback = playback,
			(state, cue) =>
			{
				SkreeMetareeCues.Apply(place, cue, () => ReadySkreeAttack(state));
				return null;
			});

	private static void ReadySkreeAttack(SkreeEnemyState state) => state.Action = SkreeAction.AttackReady;

	/// <summary>
	/// Shots kill without a hit burst, and the lethal stage calls the entity's SpawnDebris.
	/// </summary>
	internal static EnemyShotReaction SkreeShotReaction(SkreeEntity skree) => new()
	{
		ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
		Lethal = new EnemyShotLethal.AfterStage(Ensure.NotNull(skree).SpawnDebris),
	};

	internal void SpawnSkreeDebris(RoomEnemyOccupant skree, RoomEnemyPlace enemy) =>
		SkreeMetareeParticles.SpawnBurst(this._projectiles, skree, enemy, SkreeMetareeParticleSegment.Skree);

	internal void ResolveSkreeBombAfterCommon(RoomEnemyOccupant skree, EnemyBombHitContext c)
	{
		// A bomb that leaves health above zero changes nothing here. At zero, the Skree scatters
		// debris and then starts the small-explosion death itself, because SkreeBombReaction turns
		// the generic death off.
		if (c.Enemy.Health != 0)
			return;

		SkreeMetareeParticles.SpawnBurst(this._projectiles, skree, c.Enemy, SkreeMetareeParticleSegment.Skree);
		this._deathsAndDrops.StartGenericEnemyDeath(c.Occupant, EnemyDeathExplosion.Small, c.Samus);
	}

	internal static EnemyBombReaction SkreeBombReaction(SkreeEntity skree) => new()
	{
		RunsGenericDeath = false,
		ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
		AfterCommon = Ensure.NotNull(skree).ResolveBombAfterCommon,
	};

}
