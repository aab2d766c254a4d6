/*
 * Finds which hitbox reaction a probe gets against the body's current frame. It checks the frame's
 * components and their hitboxes in order and returns the first overlap's shot or touch reaction,
 * or Missed.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnBehavior
{
	internal static EnemyHitboxContact
		FindSporeSpawnHitboxReaction(
			RoomEnemyPlace enemy,
			EnemyHitboxProbe probe)
	{
		// A frame with no collision table is a data error and throws instead of counting as a
		// miss.
		if (!SporeSpawnCollision.IsFrame(enemy.Frame))
			throw EnemyCollision.UncoveredFrame(enemy);

		var components = SporeSpawnCollision.ComponentsAt(
			enemy.Frame);
		for (var componentIndex = 0;
			componentIndex < components.Length;
			componentIndex++)
		{
			var component = components[componentIndex];
			// Example: a body at (100, 200) with component offset (8, -16) tests a hitbox with
			// Left -4 from X 104.
			var componentPosition = enemy.Position.Whole +
				component.Offset;
			foreach (var hitbox in component.Hitboxes)
			{
				if (probe.Overlaps(
					componentPosition.X + hitbox.Left,
					componentPosition.Y + hitbox.Top,
					componentPosition.X + hitbox.Right,
					componentPosition.Y + hitbox.Bottom))
				{
					return EnemyHitboxContact.Struck(
						probe.Contact is HitboxContactKind.Shot
							? hitbox.Shot
							: hitbox.Touch);
				}
			}
		}

		return EnemyHitboxContact.Missed;
	}
}
