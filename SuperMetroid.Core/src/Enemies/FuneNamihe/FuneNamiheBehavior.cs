/*
 * Registers spawn factories for Fune and Namihe and runs a state machine for each that goes from
 * waiting to spitting. Each enemy's animation sends cues back here to queue the spit sound, launch
 * a fireball or finish the spit. Fune waits on a countdown that is rearmed each time it starts
 * spitting. Namihe waits until Samus is vertically close. The animation is always started after
 * the action changes, so the chosen segment matches the new state. Fireballs come from the shared
 * projectile engine, start at the enemy lowered by its mouth offset, and fly sideways until they
 * leave the camera view.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

/// <summary>Behavior shared by Fune and Namihe, including Fune's cooldown
/// and Namihe's vertical proximity test.</summary>
internal sealed partial class FuneNamiheBehavior : IEnemySpecies, IEnemyEntityFactory {
	/// <summary>
	/// The registrar is null-checked before either species is registered. Each species is keyed by
	/// its own definition id and its own settings type.
	/// </summary>
	public void OfferCreations(EnemySpeciesRegistrar registrar) {
		_ = Ensure.NotNull(registrar, nameof(registrar));
		registrar.Spawns<NamiheSpawnSettings>([EnemyDefinitionId.Namihe],
			CreateNamihe);
		registrar.Spawns<FuneSpawnSettings>([EnemyDefinitionId.Fune],
			CreateFune);
	}

	/// <summary>
	/// Every entity receives this behavior instance, so all Fune and Namihe share one projectile
	/// engine and one audio queue.
	/// </summary>
	private EnemyOccupant CreateNamihe(RoomEnemyOccupant occupant,
	                                  NamiheSpawnSettings settings,
	                                  RoomEnemyPlace place,
	                                  EnemyCommonParticipation common)
		=> EnemyOccupant.Running(new NamiheEntity(this, occupant, place,
			common, settings));

	private EnemyOccupant CreateFune(RoomEnemyOccupant occupant,
	                                FuneSpawnSettings settings,
	                                RoomEnemyPlace place,
	                                EnemyCommonParticipation common)
		=> EnemyOccupant.Running(new FuneEntity(this, occupant, place,
			common, settings));

	internal FuneNamiheBehavior(EnemyProjectileEngine projectiles,
	                            EnemyAudioQueue audio) {
		_projectiles = projectiles;
		_audio = audio;
	}

	/// <summary>
	/// This is an instance field, unlike the static action tables, because the spit-sound reaction
	/// uses this behavior's audio queue. It is built lazily on first access.
	/// </summary>
	private IdentityTable<FuneNamiheCueKind,
		Action<FuneNamiheEnemyState>>? cueReactions;

	private IdentityTable<FuneNamiheCueKind,
		Action<FuneNamiheEnemyState>> ApplyFuneNamiheCueForFuneNamiheCueKind
		=> cueReactions ??= new IdentityTable<FuneNamiheCueKind,
			Action<FuneNamiheEnemyState>>(new Dictionary<FuneNamiheCueKind,
				Action<FuneNamiheEnemyState>> {
					[FuneNamiheCueKind.SpitSound] =
						_ => QueueFuneNamiheSpitSound(),
					[FuneNamiheCueKind.FinishActivity] =
						state => state.FinishSpit()
				});

	private void ApplyFuneNamiheCue(RoomEnemyOccupant occupant,
	                               FuneNamiheSpawnSettings funeNamiheSpawnSettings,
	                               RoomEnemyPlace place,
	                               FuneNamiheEnemyState state,
	                               FuneNamiheCue cue) {
		// A Fire cue carries its own direction and uses the projectile kind stored on the state.
		// Every other cue must be a Signal whose kind is in the reaction table, which has only
		// SpitSound and FinishActivity.
		if (cue is FuneNamiheCue.Fire fire) {
			SpawnFuneNamiheFireball(occupant, funeNamiheSpawnSettings, place,
				state, fire.Direction, state.Fireball);
			return;
		}

		FuneNamiheCueKind kind = ((FuneNamiheCue.Signal)cue).Kind;
		ApplyFuneNamiheCueForFuneNamiheCueKind[kind](state);
	}

	internal static FuneEnemyState InitializeFune(
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		FuneSpawnSettings funeSpawnSettings,
		RoomEnemyPlace place)
	{
		// The countdown starts fully armed, so Fune waits one full cooldown before its first spit.
		// The animation is also started here so the playback exists before the first advance.
		FuneEnemyState state = new(FuneAction.WaitForCooldown) {
			Cooldown = CooldownOf(funeSpawnSettings)
		};
		StartFuneNamiheAnimation(funeNamiheSpawnSettings, place, state);
		return state;
	}

	internal static NamiheEnemyState InitializeNamihe(
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		RoomEnemyPlace place)
	{
		NamiheEnemyState state = new(NamiheAction.WaitForSamus);
		StartFuneNamiheAnimation(funeNamiheSpawnSettings, place, state);
		return state;
	}
	/// <summary>
	/// Math.Max keeps the countdown at one update or more: a CooldownTime of 0 or below becomes 1,
	/// while 90 stays 90.
	/// </summary>
	internal static UpdateCountdown CooldownOf(FuneSpawnSettings spawnSettings)
		=> UpdateCountdown.Lasting(Math.Max(1, spawnSettings.CooldownTime));

	/// <summary>
	/// This table is static because its lambdas touch only their parameters, so all Fune instances
	/// share it.
	/// </summary>
	private static IdentityTable<FuneAction,
		Action<FuneNamiheSpawnSettings, FuneSpawnSettings, RoomEnemyPlace,
			FuneEnemyState>>? funeMainTable;

	private static IdentityTable<FuneAction,
		Action<FuneNamiheSpawnSettings, FuneSpawnSettings, RoomEnemyPlace,
			FuneEnemyState>> RunFuneMainForFuneAction => funeMainTable ??= new IdentityTable<
		FuneAction, Action<FuneNamiheSpawnSettings, FuneSpawnSettings,
			RoomEnemyPlace, FuneEnemyState>>(new Dictionary<
			FuneAction, Action<FuneNamiheSpawnSettings, FuneSpawnSettings,
				RoomEnemyPlace, FuneEnemyState>> {
					[FuneAction.WaitForCooldown] = (funeNamiheSpawnSettings,
					                                funeSpawnSettings,
					                                place, state) => {
						// While Count() reports false, Fune keeps waiting and nothing else changes
						// this update.
						if (!state.Cooldown.Count()) {
							return;
						}

						// The action is set before the animation starts because the segment is
						// picked from the state.
						state.Action = FuneAction.Spitting;
						StartFuneNamiheAnimation(funeNamiheSpawnSettings, place,
							state);
						// The cooldown is rearmed at the moment spitting begins. The Spitting
						// entry is empty, so leaving that action depends on the animation's
						// FinishActivity cue calling FinishSpit.
						state.Cooldown = CooldownOf(funeSpawnSettings);
					},
					[FuneAction.Spitting] = (_, _, _, _) => { }
				});

	internal static void RunFuneMain(
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		FuneSpawnSettings funeSpawnSettings,
		RoomEnemyPlace place,
		FuneEnemyState state)
	{
		RunFuneMainForFuneAction[state.Action](funeNamiheSpawnSettings,
			funeSpawnSettings, place, state);
	}

	private static IdentityTable<NamiheAction,
		Action<FuneNamiheSpawnSettings, NamiheSpawnSettings, RoomEnemyPlace,
			NamiheEnemyState, SamusState>>? namiheMainTable;

	private static IdentityTable<NamiheAction,
		Action<FuneNamiheSpawnSettings, NamiheSpawnSettings, RoomEnemyPlace,
			NamiheEnemyState, SamusState>> RunNamiheMainForNamiheAction =>
		namiheMainTable ??= new
		IdentityTable<NamiheAction, Action<FuneNamiheSpawnSettings,
			NamiheSpawnSettings, RoomEnemyPlace, NamiheEnemyState,
			SamusState>>(new Dictionary<NamiheAction,
				Action<FuneNamiheSpawnSettings, NamiheSpawnSettings,
					RoomEnemyPlace, NamiheEnemyState, SamusState>> {
					[NamiheAction.WaitForSamus] = (
						funeNamiheSpawnSettings, namiheSpawnSettings, place,
						state, samus) => {
						// Only whole-pixel Y values are compared; fractions and horizontal
						// distance are ignored, and the test is strict. For example, Samus at 200
						// and the enemy at 180 differ by 20: a YProximity of 32 triggers a spit,
						// but a YProximity of 20 keeps the enemy waiting.
						if (Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole) >=
							namiheSpawnSettings.YProximity) {
							return;
						}

						// Namihe has no countdown, so passing the proximity test is the only
						// condition for spitting.
						state.Action = NamiheAction.Spitting;
						StartFuneNamiheAnimation(funeNamiheSpawnSettings, place,
							state);
					},
					[NamiheAction.Spitting] = (_, _, _, _, _) => { }
				});

	internal static void RunNamiheMain(
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		NamiheSpawnSettings namiheSpawnSettings,
		RoomEnemyPlace place,
		NamiheEnemyState state,
		SamusState samus)
	{
		RunNamiheMainForNamiheAction[state.Action](funeNamiheSpawnSettings,
			namiheSpawnSettings, place, state, samus);
	}

	/// <summary>
	/// The whole playback is replaced, starting at the segment chosen for the current state and
	/// facing.
	/// </summary>
	private static void StartFuneNamiheAnimation(
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		RoomEnemyPlace place,
		FuneNamiheEnemyState state)
		=> state.Playback = EnemyAnimationPlayback.Start(place,
			FuneNamiheAnimations.StartingWith(SelectFuneNamiheAnimation(
				funeNamiheSpawnSettings, state)));

	/// <summary>
	/// The state is null-checked before Animation is called on it, which also covers the
	/// start-animation path.
	/// </summary>
	internal static FuneNamiheSegment SelectFuneNamiheAnimation(
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		FuneNamiheEnemyState state)
		=> Ensure.NotNull(state, nameof(state))
			.Animation(funeNamiheSpawnSettings.Facing);

	private void QueueFuneNamiheSpitSound()
		=> _audio.QueueEnemySound(FuneNamiheDefinitions.SpitSoundEffect,
			SoundRequestPriority.Normal);

	internal void AdvanceFuneNamiheTypedAnimation<TState>(
		RoomEnemyOccupant occupant,
		FuneNamiheSpawnSettings funeNamiheSpawnSettings,
		RoomEnemyPlace place,
		TState tState)
		where TState : FuneNamiheEnemyState
	{
		// The method is generic so the lambdas receive the concrete state type. Each cue that
		// playback reports is applied right away, with this call's occupant, settings and place.
		EnemyAnimationPlayback.AdvanceApplyingCues(place, tState,
			FuneNamiheAnimations.Segments,
			state => state.Playback,
			(state, playback) => state.Playback = playback,
			(state, cue) => ApplyFuneNamiheCue(occupant, funeNamiheSpawnSettings,
				place, state, cue));
	}

	internal void SpawnFuneNamiheFireball(RoomEnemyOccupant occupant,
	                                     FuneNamiheSpawnSettings funeNamiheSpawnSettings,
	                                     RoomEnemyPlace source,
	                                     FuneNamiheEnemyState state,
	                                     HorizontalDirection direction,
	                                     RoomEnemyProjectileKind kind) {
		EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
			kind, Fireball, SpriteGraphics.SpawnedBy(occupant, source.Shading),
			new FuneNamiheFireballAnimation(direction == HorizontalDirection.Right
				? FuneNamiheFireballSegment.Right
				: FuneNamiheFireballSegment.Left));

		// When allocation returns null, nothing is spawned and no position or velocity is set.
		if (projectile is null) {
			return;
		}

		// The fireball starts at the enemy's position, and MouthDrop shifts it in whole pixels.
		// For example, Y 100 with MouthDrop 6 gives 106, and zero leaves it at 100.
		projectile.Position = source.Position; if (state.MouthDrop != 0) {
			projectile.Position = projectile.Position.WithWholeY(projectile.Position.Y.Whole + state.MouthDrop);
		}

		SignedEightEight speed = funeNamiheSpawnSettings.LaunchSpeed;
		// Toward turns the configured speed into a signed horizontal velocity. Vertical velocity
		// is zero, so the fireball flies level.
		projectile.Velocity = new PixelVelocity<RoomPixels> (speed.Toward(direction), SignedEightEight.Zero);
	}

	/// <summary>
	/// A single static behavior object drives every Fune and Namihe fireball.
	/// </summary>
	internal static readonly EnemyProjectileBehavior Fireball = new
		SingleMotionProjectileBehavior(context => FlyFuneNamiheFireball(
			context.Projectile, context.Camera));

	internal static void FlyFuneNamiheFireball(EnemyProjectile projectile,
	                                          Position16<RoomPixels> camera)
	{
		// Each update adds only the X velocity, converted to a 16.16 delta, so Y stays fixed.
		// Right after moving, the fireball is removed once it is outside the camera view.
		projectile.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
		EnemyView.DeleteOutside(projectile, camera);
	}

	private readonly EnemyProjectileEngine _projectiles;
	private readonly EnemyAudioQueue _audio;
}
