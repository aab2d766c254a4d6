using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Per-record Ridley damage, intangibility, and cross-room hit resolution.</summary>
internal static partial class RidleyInteractions
{
	internal static void UpdateNorfairRidleyHealthBand(
		RoomEnemyPlace place,
		NorfairRidleyState state)
	{
		state.HealthBand = NorfairRidleyHealthBand.Of(place.Health);
		// A band without a shade leaves the current colours as they are.
		if (state.HealthBand.HealthShade is { } healthShade)
			state.Colours.ShowHealth(healthShade);
	}

	internal static void UpdateNorfairRidleyIntangibility(
		RoomEnemyPlace body,
		NorfairRidleyState state,
		Spatial.Position16<Spatial.RoomPixels> camera)
	{
		// Dying leaves the contact flags and any release countdown untouched.
		if (state.FightMode == RidleyFightMode.Dying) return;
		// Inactive skips the camera window, so only the release countdown changes contact.
		if (state.FightMode is not RidleyFightMode.Inactive)
		{
			// Outside the window Ridley ignores Samus, and the release countdown does not step
			// this update.
			if (RidleyCollision.IsOutsideInteractionWindow(body.Position.Whole, camera))
			{
				body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
				return;
			}
			// Inside the window, contact is restored on every active update.
			body.Contact = body.Contact.Without(EnemyContact.IgnoresSamus);
		}
		// The countdown is cleared on the update it runs out, and Samus can touch again.
		if (state.ReleaseIntangibility is { } countdown &&
			countdown.StepRunsOut())
		{
			state.ReleaseIntangibility = null;
			body.Contact = body.Contact.Without(EnemyContact.IgnoresSamus);
		}
	}

	///<summary>Body reaction for a probe touching Ridley's hurt rectangles; shots and touches differ.</summary>
	internal static EnemyHitboxContact FindRidleyHitboxReaction(
		RoomEnemyPlace enemy,
		EnemyHitboxProbe probe)
	{
		if (!BodyOverlaps(enemy, probe)) return EnemyHitboxContact.Missed;
		return EnemyHitboxContact.Struck(
			probe.Contact is HitboxContactKind.Shot
				? RidleyCollisionDefinitions.BodyShotReaction
				: RidleyCollisionDefinitions.BodyTouchReaction);
	}

	///<summary>Exact hurt rectangles of Ridley's active enemy-data frame.</summary>
	internal static bool BodyOverlaps(
		RoomEnemyPlace enemy,
		EnemyHitboxProbe probe)
	{
		// Stops at the first overlapping rectangle, so a frame with no components never overlaps.
		foreach (var component in RidleyCollision.ComponentsAt(enemy.Frame))
		{
			// Hitbox edges are relative to the component's offset from the body's whole-pixel
			// position.
			var position = enemy.Position.Whole + component.Offset;
			foreach (var hitbox in component.Hitboxes)
				if (probe.Overlaps(
					position.X + hitbox.Left,
					position.Y + hitbox.Top,
					position.X + hitbox.Right,
					position.Y + hitbox.Bottom))
					return true;
		}
		return false;
	}

	///<summary>Ridley's ordinary shot-kind reaction (B9EB/BA95/BB07 common ends).</summary>
	[StateGraphCatalog]
	internal static EnemyShotReaction RidleyShotReaction { get; } = new()
	{
		Lethal = EnemyShotLethal.SpeciesOwned,
		ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
	};

	///<summary>Ridley may record a bomb, but its routine never enters C2D1.</summary>
	[StateGraphCatalog]
	internal static EnemyBombReaction RidleyBombReaction { get; } = new()
	{
		RunsGenericDeath = false,
		ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
	};

	///<summary>Power Bombs use Ridley's species routine and shared damage result.</summary>
	[StateGraphCatalog]
	internal static EnemyPowerBombReaction RidleyPowerBombReaction { get; } = new()
	{
		Lethal = EnemyPowerBombLethal.SpeciesOwned,
	};
}
