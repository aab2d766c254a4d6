/*
 * Applies cues raised during Spore Spawn's animation to its state, body, colours, effects and
 * drops. ApplySporeSpawnCue wraps its arguments and the owning behavior in a context and hands it
 * to a static reactions table. Signal cues are routed from that table to a per-instance table
 * keyed by cue kind, which is built on first use. Both health and death shades recolour through
 * ShowSporeSpawnColours, which pushes the sprite colours to the body and to every stalk link. The
 * dust and explosion effects each draw one random value for both offsets and then request a sound.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnBehavior
{
	/// <summary>
	/// Carries everything one cue application needs, so the reactions table can take it as a
	/// parameter instead of holding per-call data.
	/// </summary>
	private readonly record struct ApplySporeSpawnCueContext(
		RoomEnemyPlace Body,
		SporeSpawnEnemyState State,
		SamusState Samus,
		SporeSpawnBehavior Owner);

	/// <summary>
	/// Cues arrive from animation playback. Signal cues go through the per-instance table below.
	/// </summary>
	internal void ApplySporeSpawnCue(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state,
		SporeSpawnCue cue,
		SamusState samus)
	{
		// The target-typed new builds the context record. Passing this as Owner lets the static
		// reactions reach this instance's sound requests and signal table.
		cue.React(ApplySporeSpawnCueReactions, new(
			body,
			state,
			samus,
			this));
	}

	/// <summary>
	/// This table is static and shared by all instances, so instance work goes through
	/// context.Owner.
	/// </summary>
	private static SporeSpawnCueReactions<ApplySporeSpawnCueContext>
		ApplySporeSpawnCueReactions { get; } = new(
			(showDeathShade, context) => ShowSporeSpawnDeathShade(
				context.Body,
				context.State,
				showDeathShade.DeathShadeStep),
			(queueSound, context) => context.Owner
				.RequestSporeSpawnSound(queueSound.Sound),
			(setMovement, context) => context.State.Movement =
				setMovement.Movement,
			(setSway, context) =>
			{
				// Radius and step are set from the same cue, so the sway never combines a new
				// radius with an old step.
				context.State.SwayRadius = setSway.Radius;
				context.State.SwayStep = setSway.Step;
			},
			(setSporeGeneration, context) =>
				context.State.SporeGenerationSuppressed =
					setSporeGeneration.SporeGenerationSuppressed,
			(signal, context) => context.Owner
				.ApplySporeSpawnCueForSporeSpawnCueKind
				[signal.Kind](context.Body, context.State, context.Samus));

	/// <summary>
	/// Stays null until the first signal cue reaches the property below.
	/// </summary>
	private IdentityTable<
		SporeSpawnCueKind,
		Action<RoomEnemyPlace, SporeSpawnEnemyState, SamusState>>?
		_applySporeSpawnCueForSporeSpawnCueKind;

	/// <summary>
	/// The ??= builds the dictionary once per instance. The table is per instance rather than
	/// static because several entries call instance methods, such as the drop, dust and explosion
	/// spawners.
	/// </summary>
	private IdentityTable<
		SporeSpawnCueKind,
		Action<RoomEnemyPlace, SporeSpawnEnemyState, SamusState>>
		ApplySporeSpawnCueForSporeSpawnCueKind =>
		_applySporeSpawnCueForSporeSpawnCueKind ??= new(
		new Dictionary<
			SporeSpawnCueKind,
			Action<RoomEnemyPlace, SporeSpawnEnemyState, SamusState>>
		{
			// Widened returns a new radius that replaces the old one. ReopenToHits only clears
			// Damaged.
			[SporeSpawnCueKind.WidenSway] =
				(body, state, samus) =>
					state.SwayRadius =
						state.SwayRadius.Widened(),
			[SporeSpawnCueKind.ReopenToHits] =
				(body, state, samus) =>
					state.Damaged = false,
			[SporeSpawnCueKind.Harden] =
				(body, state, samus) =>
				{
					// Hardening snaps the body to (128, 624), the same point the dying drift aims
					// for. It also turns contact from ignored to solid and keeps animation
					// running.
					body.Position = body.Position.WithWhole(
						new Position16<RoomPixels>(128, 624));
					body.Contact = body.Contact.Replace(
						EnemyContact.IgnoresSamus,
						EnemyContact.SolidToSamus);
					body.Processing = body.Processing.With(
						EnemyProcessing.Animates);
				},
			[SporeSpawnCueKind.RequestDeathDrops] =
				(body, state, samus) =>
					RequestSporeSpawnDeathDrops(samus),
			[SporeSpawnCueKind.SpawnHardeningDust] =
				(body, state, samus) =>
					SpawnSporeSpawnHardeningDust(body),
			[SporeSpawnCueKind.SpawnDyingExplosion] =
				(body, state, samus) =>
					SpawnSporeSpawnDyingExplosion(body),
		});

	internal static void ShowSporeSpawnHealthShade(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state,
		SporeSpawnHealthBand band)
	{
		// Recolouring includes every stalk link so the stalk keeps matching the body shade.
		state.Colours.ShowHealth(band);
		// This must follow ShowHealth, because it copies whatever Colours.Sprites holds at that
		// moment.
		ShowSporeSpawnColours(body, state);
	}

	private static void ShowSporeSpawnColours(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		body.Shading = state.Colours.Sprites;
		// With no stalk links, only the body's shading changes.
		foreach (var stalkLink in state.StalkLinks)
		{
			// Each link's projectile keeps its own graphics, moved onto the shared colour set with
			// In.
			stalkLink.Projectile.Graphics =
				stalkLink.Projectile.Graphics
				.In(state.Colours.Sprites);
		}
	}

	internal static void ShowSporeSpawnDeathShade(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state,
		SporeSpawnDeathFadeStep step)
	{
		// The step comes from the cue's DeathShadeStep, so each cue advances the fade by one
		// stage.
		state.Colours.ShowDeath(step);
		ShowSporeSpawnColours(body, state);
	}

	private void SpawnSporeSpawnHardeningDust(
		RoomEnemyPlace body)
	{
		// One random value drives both dust offsets. Subtracting the centring value spreads the
		// dust around the body.
		var noise = _room.Random.Generate();
		// The offset is relative to the whole-pixel body position. For example, if
		// HardeningDustX.Of(noise) equals HardeningDustCentring.X, the dust lands exactly at the
		// body's X.
		_projectiles.SpawnDustOrExplosion(new Position16<RoomPixels>(
			body.Position.X.Whole +
				SporeSpawnRandomDefinitions.HardeningDustX.Of(noise) -
				SporeSpawnArenaDefinitions.HardeningDustCentring.X,
			body.Position.Y.Whole +
				SporeSpawnRandomDefinitions.HardeningDustY.Of(noise) -
				SporeSpawnArenaDefinitions.HardeningDustCentring.Y),
			DustExplosionAnimation.BigDustCloud);
		RequestSporeSpawnSound(
			SporeSpawnSoundDefinitions.HardeningDust);
	}

	private void SpawnSporeSpawnDyingExplosion(
		RoomEnemyPlace body)
	{
		// This is a separate draw from the dust noise, and each call advances the room's random
		// sequence.
		var noise = _room.Random.Generate();
		// The explosion uses SharedStandard graphics instead of the body's shading, so it is not
		// tinted by the health or death colours.
		_effectActors.SpawnRoomEffectActor(new Position16<RoomPixels>(
			body.Position.X.Whole +
				SporeSpawnRandomDefinitions.DyingExplosionX.Of(noise) -
				SporeSpawnArenaDefinitions.DyingExplosionCentring.X,
			body.Position.Y.Whole +
				SporeSpawnRandomDefinitions.DyingExplosionY.Of(noise) -
				SporeSpawnArenaDefinitions.DyingExplosionCentring.Y),
			RoomEffectActorKind.SmallExplosion,
			SpriteGraphics.SharedStandard);
		RequestSporeSpawnSound(
			SporeSpawnSoundDefinitions.DyingExplosion);
	}

	/// <summary>
	/// Drops scatter from DeathDropCorner by random X and Y offsets.
	/// </summary>
	private void RequestSporeSpawnDeathDrops(
		SamusState samus) =>
		_deathsAndDrops.SpawnEnemyDropScatter(
			EnemyDefinitionId.SporeSpawn,
			16,
			SporeSpawnArenaDefinitions.DeathDropCorner.X,
			SporeSpawnRandomDefinitions.DropX,
			SporeSpawnArenaDefinitions.DeathDropCorner.Y,
			SporeSpawnRandomDefinitions.DropY,
			samus);
}
