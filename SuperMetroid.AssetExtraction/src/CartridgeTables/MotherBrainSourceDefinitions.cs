using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Confirmed and measured ROM locations shared by the Mother Brain exhibitor tools.</summary>
[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions")]
internal static partial class MotherBrainSourceDefinitions
{
	/// <summary>
	/// Colors are 16-bit words, so every color count below is doubled to get a byte offset.
	/// </summary>
	internal const int ColorWordBytes = sizeof(ushort);

	/// <summary>Introductory cry and final-image sprite colors.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+BabyMetroid")]
	internal static partial class BabyMetroid
	{
		internal const int InitialColors = 0xA994D4;

		internal const int FirstFadeColors = 0xADE90C;

		/// <summary>
		/// Each step advances 14 colors (28 bytes). Step 0 is FirstFadeColors and step 3 is
		/// 0xADE960.
		/// </summary>
		internal static int FadeColors(int step)
		{
			return FirstFadeColors + step * 14 * ColorWordBytes;
		}
	}

	/// <summary>Native body and rear-leg color tables in player-observed order.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+Palettes")]
	internal static partial class Palettes
	{
		internal const int PaletteBank = 0xAD0000;

		/// <summary>Pointer list for the exact sixteen-state rainbow cycle.</summary>
		internal const int RainbowPointerTable = 0xADE434;

		/// <summary>
		/// The palettes from 0xA99474 through 0xA99514 lie 0x20 bytes apart, one sixteen-color
		/// block each.
		/// </summary>
		internal const int NormalBrainColors = 0xA99474;

		internal const int NormalRearLegColors = 0xA99494;

		internal const int DrainedToGreyPointerTable = 0xADEF87;

		internal const int RevivalFromGreyPointerTable = 0xADED9C;

		internal const int FakeDeathToGreyPointerTable = 0xADED8A;

		/// <summary>Health-banded body palette pointer table.</summary>
		internal const int HealthBodyPointerTable = 0xADE6A2;

		/// <summary>Constant rear-leg palette pointer for each health band.</summary>
		internal const int HealthRearLegPointerTable = 0xADE742;

		/// <summary>Pointer-table order beginning with healthy through very low health.</summary>
		internal static IReadOnlyList<MotherBrainHealthBand> HealthTableOrder =>
			MotherBrainHealthBandDefinitions.HighestFirst;
	}

	/// <summary>Health-colored room graphics and temporary oscillation colors.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+RoomColors")]
	internal static partial class RoomColors
	{
		internal const int FlashBank = 0xA90000;

		/// <summary>First observable phase-two palette byte.</summary>
		internal const int PhaseTwoAttackColors = 0xA994B4;

		/// <summary>Rear legs retain the normal rear-leg source during phase two.</summary>
		internal const int PhaseTwoRearLegColors = 0xA99494;

		internal const int InitialGlassShardColors = 0xA99514;

		internal const int InitialTubeProjectileColors = 0xA994F4;

		internal const int RecoveryLightsFirstColors = 0xADF3D3;

		internal const int RecoveryLightsImageBytes = 56;

		/// <summary>
		/// This table runs backward: each index moves 56 bytes (28 colors) lower, so index 2 reads
		/// 0xADF363.
		/// </summary>
		internal static int RecoveryLightsColors(int index)
		{
			return RecoveryLightsFirstColors - index * RecoveryLightsImageBytes;
		}
	}

	/// <summary>Deterministic phase-zero death palette frames.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+Death")]
	internal static partial class Death
	{
		/// <summary>The pre-flash fade continues after eight entries.</summary>
		internal const int FirstBodyFadeColors = 0xADE9FA + 8 * ColorWordBytes;

		/// <summary>
		/// The 15-color offset puts frame 0 at 0xADF119, the second 15-color block after 0xADF0FB.
		/// </summary>
		internal const int FirstCorpseFadeColors = 0xADF0FB + 15 * ColorWordBytes;

		/// <summary>
		/// Frames step 56 bytes, two 14-color spans, so frame 1 starts at 0xADEA42. The 14-color
		/// span between frames is never read here.
		/// </summary>
		internal static int BodyFadeColors(int frame) => FirstBodyFadeColors + frame * 2 * 14 * ColorWordBytes;

		/// <summary>
		/// Frames step one 15-color block (30 bytes), the same size as the offset already built
		/// into FirstCorpseFadeColors.
		/// </summary>
		internal static int CorpseFadeColors(int frame) => FirstCorpseFadeColors + frame * 15 * ColorWordBytes;
	}

	/// <summary>Boss projectiles.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+Beam")]
	internal static partial class Beam
	{
		internal const int ColorTable = 0x88E833;

		/// <summary>
		/// Each entry holds two words, so entry n starts at ColorTable + 4n.
		/// </summary>
		internal const int ColorEntryBytes = sizeof(ushort) * 2;

		internal static RgbColor InitialColor => new(0, 57, 123);
	}

	/// <summary>Corpse projectile graphics.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+Corpse")]
	internal static partial class Corpse
	{
		internal const int Characters = 0xB7CE00;
	}

	/// <summary>Specially mapped boss sprite sheets.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+SpecialSprites")]
	internal static partial class SpecialSprites
	{
		internal static readonly IReadOnlyDictionary<
			global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet,
			int> Sources =
			new Dictionary<
				global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet,
				int>
			{
				[global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet.Legs] = 0xB79000,
				[global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet.BabyMetroid] = 0xB18800,
				[global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet.Attack] = 0xB7A000,
				[global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet.ExplodedDoor] = 0xABF400
			};
	}

	/// <summary>Zebetite destruction sprite colors on each raster scanline.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+Zebetite")]
	internal static partial class Zebetite
	{
		internal const int PulseColors = 0xA6FD87;
	}

	/// <summary>Baby Metroid enemy palettes observed on the Brinstar map.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions+BabyMetroidEnemy")]
	internal static partial class BabyMetroidEnemy
	{
		internal const int NormalCycle = 0xA9F6D1;
		/// <summary>
		/// The three targets sit 0x20 bytes apart, sixteen colors each, with the dead-sidehopper
		/// target lowest in memory.
		/// </summary>
		internal const int SidehopperTarget = 0xA9F8C6;
		internal const int BabyMetroidTarget = 0xA9F8E6;
		internal const int DeadSidehopperTarget = 0xA9F8A6;
	}
}
