/*
 * Holds the two shared plant definitions, floor and ceiling, and the chew timing, sound, damage
 * and invincibility values. Both definitions use the same eight-frame chew pattern built by Chew,
 * differing only in their images, side and chew count. The definitions and chew sound are also
 * listed in a state-graph catalog by name.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using global::System;
using global::System.Collections.Generic;
using global::System.Collections.Immutable;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Linq;
using global::System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

internal static partial class SamusEaterObjectDefinitions
{
	/// <summary>
	/// Chew counts for each plant; the ceiling plant chews twice as many times as the floor plant.
	/// </summary>
	internal const Int32 FloorChews = 4;
	internal const Int32 CeilingChews = 8;
	/// <summary>
	/// Applied to all eight chew frames, so one pass of the pattern lasts 8 × 5 = 40.
	/// </summary>
	internal const Int32 ChewFrameDuration = 5;
	internal const Int32 ReleaseDuration = 96;

	/// <summary>
	/// Named Released and Idle arguments must follow the positional ones in constructor order.
	/// </summary>
	public static readonly SamusEaterObjectDefinition Floor = new(VerticalDirection.Down, FloorChews, Chew(SamusEaterDraw.FloorTeethBared, SamusEaterDraw.FloorTeethPeeking, SamusEaterDraw.FloorFangsOut), Released: SamusEaterDraw.FloorFangsOut, Idle: SamusEaterDraw.FloorIdle);
	public static readonly SamusEaterObjectDefinition Ceiling = new(VerticalDirection.Up, CeilingChews, Chew(SamusEaterDraw.CeilingTeethBared, SamusEaterDraw.CeilingTeethPeeking, SamusEaterDraw.CeilingFangsOut), Released: SamusEaterDraw.CeilingFangsOut, Idle: SamusEaterDraw.CeilingIdle);
	/// <summary>
	/// Queued with ChewSoundPriority on SoundAndDamage frames.
	/// </summary>
	public static readonly SoundEffectId ChewSound = (SoundEffectId)EnemySound.PlantChewing;
	internal static readonly SoundRequestPriority ChewSoundPriority = SoundRequestPriority.Normal;
	public static readonly EnergyAmount ChewDamage = EnergyAmount.FromEnergy(2);
	public const int HeldInvincibilityFrames = 16;
	public const int ReleaseInvincibilityFrames = 48;

	/// <summary>
	/// Bared, peeking, bared, fangs, repeated twice; the 4th frame queues the sound and damages,
	/// and the 8th only damages, giving one sound and two hits per pass.
	/// </summary>
	private static SamusEaterChewFrame[] Chew(SamusEaterDraw teethBared, SamusEaterDraw teethPeeking, SamusEaterDraw fangsOut) =>
	[
		new(teethBared, ChewFrameDuration, SamusEaterBite.None),
		new(teethPeeking, ChewFrameDuration, SamusEaterBite.None),
		new(teethBared, ChewFrameDuration, SamusEaterBite.None),
		new(fangsOut, ChewFrameDuration, SamusEaterBite.SoundAndDamage),
		new(teethBared, ChewFrameDuration, SamusEaterBite.None),
		new(teethPeeking, ChewFrameDuration, SamusEaterBite.None),
		new(teethBared, ChewFrameDuration, SamusEaterBite.None),
		new(fangsOut, ChewFrameDuration, SamusEaterBite.Damage),
	];

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof (SamusEaterObjectDefinitions)))
		{
			return;
		}
		
		__registry.Name(typeof (SamusEaterObjectDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinitions"));
		// Lists Ceiling, ChewSound and Floor with getters under their member names.
		__registry.Catalog(typeof (SamusEaterObjectDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinitions"), new StateGraphCatalogMember[]
		{
			new("Ceiling", static () => Ceiling),
			new("ChewSound", static () => ChewSound),
			new("Floor", static () => Floor),
		});
	}

	/// <summary>
	/// Declared last, so by textual initializer order Mark runs after Floor, Ceiling and ChewSound
	/// are already set.
	/// </summary>
	private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof (SamusEaterObjectDefinitions));
}
