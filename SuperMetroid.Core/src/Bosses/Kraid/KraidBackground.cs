/*
 * Runs per-frame work for Kraid's room background: stepping the backdrop colour fade and spawning
 * falling ceiling rocks. Fade timing comes from the shared presentation step counter, and rock
 * fall speed comes from Kraid's random number source.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidBackground
{
	private readonly EnemyProjectileEngine _projectiles;
	private readonly EnemyPresentation _presentation;
	private readonly KraidEncounterAccess _access;
	private readonly BossArtworkBinding _bossArtwork;

	internal KraidBackground(
		EnemyProjectileEngine projectiles,
		EnemyPresentation presentation,
		KraidEncounterAccess access,
		BossArtworkBinding bossArtwork,
		KraidProjectiles.RockBehavior rocks)
	{
		Rocks = Ensure.NotNull(rocks);
		_bossArtwork = bossArtwork;
		_projectiles = projectiles;
		_presentation = presentation;
		_access = access;
	}

	internal KraidEyeColours EyeColours =>
		_bossArtwork.KraidEyes;

	internal KraidProjectiles.RockBehavior Rocks { get; }

	/// <summary>
	/// Call once per frame until it returns true. While the counter is at or below
	/// BackdropFadeLastStep (13), the backdrop takes one step and the counter advances. At 14 the
	/// fade is finished outright, the counter resets for the next fade, and true is returned.
	/// </summary>
	internal bool AdvanceKraidRoomBackgroundFade(KraidBackdropSettledColours fade)
	{
		var colours = _access.Backdrop;

		if (_presentation.FadeStepCount.Step <= KraidBackgroundDefinitions.BackdropFadeLastStep)
		{
			colours.Step(fade);
			_presentation.FadeStepCount.Advance();

			return false;
		}

		colours.Complete(fade);
		_presentation.FadeStepCount.Reset();

		return true;
	}

	internal void SpawnKraidCeilingRock(int xPosition)
	{
		// Allocation can fail, returning null, so the rock may not be spawned.
		var projectile = _projectiles.AllocateEnemyProjectile(
			RoomEnemyProjectileKind.KraidCeilingRock,
			Rocks,
			SpriteGraphics.SharedIn(KraidColours.RocksShading),
			new KraidRockAnimation(Rocks, KraidRockSegment.SharedPose));

		if (projectile is null)
		{
			return;
		}

		// Every ceiling rock starts at the same height, 312, with only its x position varying.
		projectile.Position = FixedPosition<RoomPixels>.FromWhole(new Position16<RoomPixels>(xPosition, 312));
		projectile.Velocity = projectile.Velocity.WithX(SignedEightEight.Zero);
		// The rock falls straight down, with no horizontal speed and a fall speed drawn from
		// Kraid's random number.
		projectile.Velocity = projectile.Velocity.WithY(
			KraidRandomDefinitions.CeilingRockFallSpeed.Of(
				_access.ReadKraidRandomNumber()));
	}
}
