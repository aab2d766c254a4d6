/*
 * Holds fixed lookup tables that tie room main behaviours, setup behaviours and room state
 * settings to scrolling-sky and escape-explosion groupings. It also passes the names and
 * collection types of those tables to an IStateGraphRegistry.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.World.RoomStates;

using static SuperMetroid.Core.World.RoomStates.RoomSetupBehavior;
using static SuperMetroid.Core.World.RoomStates.RoomMainBehavior;

namespace SuperMetroid.AssetExtraction.World.RoomStates;

internal static partial class RoomBehaviorPictureDefinitions
{
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false the method returns before naming anything, so none of the
		// registrations below run.
		if (!__registry.Begin(typeof(RoomBehaviorPictureDefinitions)))
		{
			return;
		}

		__registry.Name(typeof(RoomBehaviorPictureDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.World.RoomStates.RoomBehaviorPictureDefinitions", Array.Empty<Type>()));
		__registry.Enum<ScrollingSky>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.ScrollingSky", Array.Empty<Type>()), false);
		// The Map, Sequence and two Set calls use the same type arguments as the dictionary, list
		// and two sets declared below.
		__registry.Map<RoomMainBehavior, ScrollingSky>();
		__registry.Sequence<RoomMainBehavior>();
		__registry.Set<RoomSetupBehavior>();
		__registry.Set<RoomStateSettings>();
	}

	/// <summary>
	/// Both land entries map to ScrollingSky.Land, so the sky kind alone cannot tell the escape
	/// variant apart. Behaviours missing from the keys have no sky here.
	/// </summary>
	internal static IReadOnlyDictionary<RoomMainBehavior, ScrollingSky> MainSkies { get; } =
		new Dictionary<RoomMainBehavior, ScrollingSky>
		{
			[ScrollingSkyLand] = ScrollingSky.Land,
			[ScrollingSkyOcean] = ScrollingSky.Ocean,
			[ScrollingSkyLandWithEscapeExplosions] = ScrollingSky.Land,
		};

	internal static IReadOnlyList<RoomMainBehavior> EscapeExplosionMains { get; } =
	[
		ScrollingSkyLandWithEscapeExplosions,
		ShakeScreenWithRandomExplosions,
		ShakeScreenLightHorizontalAndMediumDiagonal,
		RandomEscapeExplosions,
		ShakeScreenMediumHorizontalAndStrongDiagonal,
	];

	internal static IReadOnlySet<RoomSetupBehavior> SkyBandSetups { get; } = new HashSet<RoomSetupBehavior>
	{
		SpawnScrollingSkyBands,
		LandSkyWithLandingSiteQuake,
	};

	internal static IReadOnlySet<RoomStateSettings> CeresRidleyArenaStates { get; } = new HashSet<RoomStateSettings>
	{
		CeresRoomStateDefinitions.CeresRidleyDefault,
		CeresRoomStateDefinitions.CeresRidleyWhenAreaBossDead,
	};
}
