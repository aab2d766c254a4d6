using System.Collections.Generic;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

internal static partial class SamusLiquidParticleDefinitions
{
	// Splash: the right point at (4,-4) with the left seven further left, then dust: right (8,0) with
	// the left sixteen further. Left = Right - (Separation, 0).
	internal static SamusLandingParticlePair LandingSplashes { get; } = new(
		new Offset16<RoomPixels>(4, -4),
		Separation: 7);

	/// <summary>
	/// Left points follow from Right - (Separation, 0): splashes (4-7, -4) = (-3, -4), the second
	/// shallow splash; dust (8-16, 0) = (-8, 0).
	/// </summary>
	internal static SamusLandingParticlePair LandingDust { get; } = new(
		new Offset16<RoomPixels>(8, 0),
		Separation: 16);

	// Shallow splashes: (4,-4) then (-3,-4).
	internal static IReadOnlyList<Offset16<RoomPixels>> ShallowSplashes { get; } = [
		new Offset16<RoomPixels>(4, -4),
		new Offset16<RoomPixels>(-3, -4),
	];

	internal static SamusParticleStart DivingSplashStart { get; } = SamusParticleStart.Shown(2);
	/// <summary>
	/// Same 2 as DivingSplashStart but starts hidden.
	/// </summary>
	internal static SamusParticleStart OneUpdateLate { get; } = SamusParticleStart.Hidden(2);
	internal static SamusParticleStart AtOnce { get; } = SamusParticleStart.Shown(3);

	// The breath test checks `Top - 24`; bubbles are six pixels below `Top`. The lava spray uses
	// outer offset 6 with drift 1.
	internal const int BreathTestAboveTop = 24;
	/// <summary>
	/// With Top = 100, the breath test looks at 76 and bubbles appear at 106, 30 pixels apart.
	/// </summary>
	internal const int BubbleBelowTop = 6;
	internal const int LavaSprayOuterOffset = 6;
	internal const int LavaSprayDrift = 1;
	// Footsteps: the leading point twelve pixels ahead, the trailing point eight behind, and both
	// sixteen below the centre.
	internal const int FootstepLeadingAhead = 12;
	/// <summary>
	/// Leading and trailing points are 20 apart; with centre x 100 and ahead as +x, they fall at
	/// 112 and 92.
	/// </summary>
	internal const int FootstepTrailingBehind = 8;
	internal const int FootstepBelowCentre = 16;

	/// <summary>
	/// Initialising the class marks it in the catalog; the field itself is never read here.
	/// </summary>
	private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusLiquidParticleDefinitions));

	// Registers this type and the types its state refers to.
	internal static void __StateRegister(IStateGraphRegistry __registry)
    {
	    if (!__registry.Begin(typeof(SuperMetroid.Core.Samus.Movement.SamusLiquidParticleDefinitions))) return;
        __registry.Name(typeof(SamusLiquidParticleDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLiquidParticleDefinitions"));
        SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        // The Offset16 sequence covers ShallowSplashes.
        __registry.Sequence<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>>();
            SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
            __registry.Sequence<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>>();
        // Only these four members are catalogued; the landing pairs and the constants are not.
        __registry.Catalog(typeof(SamusLiquidParticleDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLiquidParticleDefinitions"),
	        new StateGraphCatalogMember("AtOnce", () => AtOnce),
	        new StateGraphCatalogMember("DivingSplashStart", () => DivingSplashStart),
	        new StateGraphCatalogMember("OneUpdateLate", () => OneUpdateLate),
	        new StateGraphCatalogMember("ShallowSplashes", () => ShallowSplashes));
    }
}
