using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Utilities.CIL;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Names projectile directions by the aim index, and flare aims by the row of the flare table they are placed at.</summary>
internal static partial class SamusProjectileDirectionCodec
{
	/// <summary>How many directions the aim index names.</summary>
	internal const Int32 Count = 10;

	/// <summary>Places each direction.</summary>
	internal static IReadOnlyList<SamusProjectileDirection> InAimOrder { get; } = new DeterministicList<SamusProjectileDirection>([
		SamusProjectileDirection.Upper,
		SamusProjectileDirection.UpperRight,
		SamusProjectileDirection.Right,
		SamusProjectileDirection.DiagonalDownRight,
		SamusProjectileDirection.Down,
		SamusProjectileDirection.DiagonalDownLeft,
		SamusProjectileDirection.Left,
		SamusProjectileDirection.UpperLeft,
		SamusProjectileDirection.StraightDown,
		SamusProjectileDirection.Straight,
	]);

	/// <summary>
	/// Places each turning aim in flare-table order, after the rows of [InAimOrder]: the three held
	/// aims of Core's turning placements, in the order those are listed.
	/// </summary>
	internal static IReadOnlyList<SamusTurningAim> TurningPlacementOrder { get; } = new DeterministicList<SamusTurningAim>([
		SamusTurningAim.Up,
		SamusTurningAim.Neutral,
		SamusTurningAim.Down,
	]);

	/// <summary>Names the place a direction is placed at.</summary>
	/// <param name="direction">The direction.</param>
	/// <returns>Its place.</returns>
	internal static Byte ToAimIndex(this SamusProjectileDirection direction)
	{
		// PlaceIn returns an index below the ten of InAimOrder, so the checked cast to a byte
		// never overflows.
		return checked((Byte)PlaceIn(InAimOrder, direction));
	}

	/// <summary>Names the direction placed at a place.</summary>
	/// <param name="index">The place.</param>
	/// <returns>Its direction.</returns>
	internal static SamusProjectileDirection FromAimIndex(Int32 index)
	{
		// Count must match the length of InAimOrder. This check throws with a message instead of
		// the list's own index error.
		if (index < 0 || index >= Count)
		{
			throw new ArgumentOutOfRangeException(nameof(index), index, "The aim index names ten directions.");
		}
		return InAimOrder[index];
	}

	/// <summary>Names the row of the flare table a flare's aim is placed at.</summary>
	/// <param name="aim">The aim the flare is placed at.</param>
	/// <returns>Its row.</returns>
	internal static Int32 FlarePlacementRow(SamusFlareAim aim)
	{
		// Turning aims take the rows after the ten aim-index rows. Down is third in
		// TurningPlacementOrder, so its row is 10 + 2 = 12, while a muzzle aim of Right is row 2.
		return aim switch
		{
			SamusFlareAim.AtMuzzle muzzle => ToAimIndex(muzzle.Direction),
			SamusFlareAim.WhileTurning turning => Count + PlaceIn(TurningPlacementOrder, turning.HeldAim),
			_ => throw new ArgumentException("A flare is placed at a muzzle or while turning.", nameof(aim)),
		};
	}

	/// <summary>
	/// This is a linear search over a list of three or ten entries. A value with no place throws, so
	/// an enum member added without a place fails here.
	/// </summary>
	private static Int32 PlaceIn<T>(IReadOnlyList<T> order, T value) where T : struct, Enum
	{
		for (var index = 0; index < order.Count; index++)
		{
			if (EqualityComparer<T>.Default.Equals(order[index], value))
			{
				return index;
			}
		}
		throw new ArgumentOutOfRangeException(nameof(value), value, "Undefined " + typeof(T).Name + ".");
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SamusProjectileDirectionCodec)))
		{
			return;
		}
		__registry.Name(typeof(SamusProjectileDirectionCodec), new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusProjectileDirectionCodec"));
		__registry.Enum<SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"));
		__registry.Sequence<SamusProjectileDirection>();
		__registry.Enum<SamusTurningAim>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusTurningAim"));
		__registry.Sequence<SamusTurningAim>();
	}
}
