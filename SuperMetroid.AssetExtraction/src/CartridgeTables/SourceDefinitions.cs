/*
 * Holds fixed cartridge locations and small value records used during asset extraction, and
 * registers each of these types with a state-graph registry so they can be named, written and
 * rebuilt. The static classes carry constants and a name registration only. The two record structs
 * also write their fields, report children to a visitor and offer a rebuild path from a reader.
 * Every __StateRegister first calls Begin and returns early when it yields false. Registering
 * EndingSourceDefinitions also registers its three nested classes.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core;
using System.Numerics;

using Enemies = SuperMetroid.Core.Enemies;

internal readonly partial record struct CinematicPlacementSourceDefinition<TRole>(
	TRole Role,
	int FirstOperand
) : IStateGraphNode
	where TRole : struct, Enum
{
	/// <summary>
	/// Re-declaring the positional property passes the constructor argument through
	/// Ensure.BetweenInclusive with bounds 0 and 65529 before it is stored. That upper bound keeps
	/// SecondOperand, six above it, within 65535, the largest 16-bit unsigned value.
	/// </summary>
	public int FirstOperand { get; init; } = Ensure.BetweenInclusive(0, 65529, FirstOperand);

	/// <summary>
	/// Computed on each read rather than stored, so it always tracks FirstOperand; for example, 100
	/// gives 106, and the maximum 65529 gives 65535.
	/// </summary>
	internal int SecondOperand => FirstOperand + 6;

	/// <summary>
	/// Plain names label the own-state section; the parenthesised names below label the same values
	/// in the constructor-argument section.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementSourceDefinition`1", "Role");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementSourceDefinition`1", "FirstOperand");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementSourceDefinition`1", "(Role)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementSourceDefinition`1", "(FirstOperand)");

	/// <summary>
	/// Writes two sections of two fields each: first the constructor arguments under the
	/// parenthesised names, then the same values under the plain names through the own-state
	/// writer. Role goes through Write, while FirstOperand goes through WriteScalar.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_0);
		__writer.Write(Role);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_1);
		__writer.WriteScalar(FirstOperand);
		__StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_0);
		__writer.Write(Role);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_1);
		__writer.WriteScalar(FirstOperand);
	}

	/// <summary>
	/// Only Role is reported as a child; FirstOperand is not reported.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1_0, Role);
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(__visitor);
	}

	/// <summary>
	/// The interface entry point forwards to the static registration, so describing an instance
	/// registers the closed generic type for its TRole.
	/// </summary>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// Begin receives the closed type, so each TRole is a separate registration; a false result
		// ends the call before Node is added.
		if (!__registry.Begin(typeof(CinematicPlacementSourceDefinition<TRole>))) return;
		// Registers the name with TRole as its type argument, a writer using the restore-order
		// layout, a reader calling the reader-taking constructor, and a visitor. The last argument
		// is null here, whereas the non-generic record below passes a layout string.
		__registry.Node<CinematicPlacementSourceDefinition<TRole>>(
			new StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementSourceDefinition`1", new[] { typeof(TRole) }),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(__writer),
			__reader => new CinematicPlacementSourceDefinition<TRole>(__reader, default(StateGraphRestore)),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_CinematicPlacementSourceDefinition_1(__visitor),
			null
		);
	}
}

internal static partial class CrocomireSourceDefinitions
{
	/// <summary>
	/// The five colour locations are spaced 0x20 apart, from 0xA4B89D to 0xA4B91D.
	/// </summary>
	internal const int FightBodyColors = 0xA4B89D;
	internal const int InitialWallColors = 0xA4B8BD;
	internal const int InitialProjectileColors = 0xA4B8DD;
	internal const int SkeletonArmColors = 0xA4B8FD;
	internal const int WallSpikesColors = 0xA4B91D;
	internal const int SkeletonFirstChunk = 0xADA600;

	/// <summary>
	/// The index is limited to 0 through 5 and scaled by 512. Index 3 gives 0xADA600 + 1536 =
	/// 0xADAC00, and index 5, the last, gives 0xADB000.
	/// </summary>
	internal static int SkeletonChunk(int index) => SkeletonFirstChunk + Ensure.BetweenInclusive(0, 5, index) * 512;

	internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		// A static class has no instances to write, so registration only records a name for the
		// type.
		if (!__registry.Begin(typeof(CrocomireSourceDefinitions))) return;
		__registry.Name(
			typeof(CrocomireSourceDefinitions),
			new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.CrocomireSourceDefinitions")
		);
	}
}

internal static partial class DraygonSourceDefinitions
{
	internal const int IntroColors = 0xA5A217;
	internal const int BackgroundColors = 0xA5A277;
	internal const int SpriteColors = 0xA5A1F7;
	internal const int WhiteFlashColors = 0xA5A297;
	internal const int HealthBandColors = 0xA596AF;

	/// <summary>
	/// Evaluated on each read and returns DraygonHealthBandDefinitions.HighestFirst itself, so the
	/// table order is whatever that list holds.
	/// </summary>
	internal static IReadOnlyList<DraygonHealthBand> HealthTableOrder =>
		DraygonHealthBandDefinitions.HighestFirst;

	internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(DraygonSourceDefinitions))) return;
		__registry.Name(
			typeof(DraygonSourceDefinitions),
			new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.DraygonSourceDefinitions")
		);
	}
}

internal static partial class EndingSourceDefinitions
{
	/// <summary>
	/// Has the same value, 0x8C, as Credits.InstructionBank.
	/// </summary>
	internal const byte EndingBank = 0x8C;

	/// <summary>
	/// These are declared as ushort, so each fits in 16 bits, unlike the int locations elsewhere in
	/// this file, which hold larger values.
	/// </summary>
	internal const ushort EndingResultPanel = 0xDC9B;
	internal const ushort EndingCopyrightPanel = 0xDEDB;
	internal const ushort EndingJapaneseSubtitle = 0xDF5B;
	internal const ushort EndingItemPercentage = 0xDFDB;
	internal const ushort EndingFinalMessage = 0xE0AF;
	internal const ushort EndingDrawPercentageOpcode = 0xE627;
	internal const ushort EndingDrawSubtitleOpcode = 0xE769;
	internal const ushort EndingClearSubtitleOpcode = 0xE780;
	internal const ushort EndingDeleteOpcode = 0x9698;
	internal const ushort EndingDrawFunction = 0x88B7;
	internal const ushort EndingDoNothingFunction = 0x8849;
	internal const ushort EndingMarkerData = 0xE12F;
	internal const ushort EndingMarkerPackedPosition = 0x0000;
	/// <summary>
	/// Applied as a mask, it keeps the low eight bits, so a packed value of 0x1234 yields 0x34.
	/// </summary>
	internal const ushort EndingPackedPositionXMask = 0xFF;
	internal const byte EndingGlyphWidth = 0x01;
	/// <summary>
	/// 0x8000 is bit 15 of a 16-bit word, the same value as Credits.CommandBit.
	/// </summary>
	internal const ushort EndingCommandBit = 0x8000;
	internal const int EndingMaximumRecords = 128;

	internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(EndingSourceDefinitions))) return;
		__registry.Name(
			typeof(EndingSourceDefinitions),
			new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions")
		);
		// The nested classes are registered after the outer name, in the order Artwork, Credits,
		// Palettes, and each has its own Begin guard.
		global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Artwork.__StateRegister(__registry);
		global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Credits.__StateRegister(__registry);
		global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Palettes.__StateRegister(__registry);
	}

	internal static partial class Artwork
	{
		internal const int DecompressionLimit = 0x8000;

		internal const int SideCloudEscapeCharacters = 0x98BCD6;
		internal const int SideCloudEscapePackedMap = 0x99D17E;
		internal const int TopAndBottomCloudEscapeCharacters = 0x98ED4F;
		internal const int TopAndBottomCloudEscapePackedMap = 0x99D65B;
		internal const int ExplosionCharacters = 0x999101;
		internal const int ExplosionPackedMap = 0x99D932;
		internal const int ExplosionObjectCharacters = 0x988304;
		internal const int EscapeCloudCharacters = 0x99A56F;
		internal const int WideExplosionTilemap = 0x98B5C1;
		internal const int ConcentricExplosionTilemap = 0x98B857;
		internal const int EclipseTilemap = 0x98BAED;
		internal const int BlankTilemap = 0x98BCCD;
		internal const int FontCharacters = 0x97E7DE;
		internal const int WaitingForCreditsCharacters = 0x979803;
		internal const int SuitlessSamusCharacters = 0x97B957;
		internal const int ShootingScreenCharacters = 0x97D7FC;
		internal const int WaitingForCreditsTilemap = 0x9796F4;
		internal const int PostCreditsFloorCharacters = 0x97F987;
		internal const int TransformationCharacters = 0x99DA9F;
		internal const int TransformationTilemap = 0x99DAB1;
		internal const int PostShotLogoTiles = 0x99E089;
		internal const int PostShotLogoMap = 0x99ECC4;

		/// <summary>
		/// Registers only the nested class's name, written with a plus sign between outer and inner
		/// class as in a runtime type name.
		/// </summary>
		internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Artwork))) return;
			__registry.Name(
				typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Artwork),
				new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions+Artwork")
			);
		}
	}

	internal static partial class Credits
	{
		/// <summary>
		/// 0x2000 in TilemapBytes is 8192.
		/// </summary>
		internal const int Tilemap = 0x97EEFF;
		internal const int TilemapBytes = 0x2000;
		internal const ushort InitialInstruction = 0xD91B;
		internal const byte InstructionBank = 0x8C;
		internal const ushort CommandBit = 0x8000;
		internal const int MaximumOperations = 4096;

		internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Credits))) return;
			__registry.Name(
				typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Credits),
				new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions+Credits")
			);
		}
	}

	internal static partial class Palettes
	{
		/// <summary>
		/// The palette locations for post-credits, credits, explosion, escape and logo start are
		/// spaced 0x200 apart, from 0x8CE7E9 to 0x8CEFE9; FinalGunship lies outside that run.
		/// </summary>
		internal const int Escape = 0x8CEDE9;
		internal const int FinalGunship = 0x8BDE43;
		internal const int PostCredits = 0x8CE7E9;
		internal const int Credits = 0x8CE9E9;
		internal const int Explosion = 0x8CEBE9;
		internal const int LogoInitial = 0x8CEFE9;

		/// <summary>
		/// Unlike the int constants, these go through SnesAddress.FromBusAddress once, when the
		/// static fields initialise. They are static readonly because a struct value cannot be
		/// const.
		/// </summary>
		internal static readonly SnesAddress LogoCrossfadeFirstBackgroundEnd =
			SnesAddress.FromBusAddress(0x8CF3E7);
		internal static readonly SnesAddress LogoCrossfadeFirstSpriteEnd =
			SnesAddress.FromBusAddress(0x8CF007);

		internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Palettes))) return;
			__registry.Name(
				typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.Palettes),
				new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions+Palettes")
			);
		}
	}

	/// <summary>
	/// Passes a label, the start 0x8C8000, the value 0x8000 and a format note saying each colour is
	/// a BGR555 word stored as a little-endian u16.
	/// </summary>
	internal static readonly CpuBusCell LogoPaletteBank = CpuBusCell.CartridgeBytes(
		"LogoPaletteBank",
		0x8C8000,
		0x8000,
		"BGR555 palette rows (u16 little-endian)"
	);
}

internal readonly partial record struct EnemyAuxiliaryPaletteSource(
	SnesAddress PaletteBuffer,
	SnesAddress FirstRow,
	int RowStrideColors
) : IStateGraphNode
{
	/// <summary>The form the table writes: the work-RAM palette buffer, the work-RAM address of the
	/// first row in it, and the stride, with both addresses given as bus numbers.</summary>
	internal EnemyAuxiliaryPaletteSource(int paletteBuffer, int firstRow, int rowStrideColors)
		: this(SnesAddress.FromBusAddress(paletteBuffer), SnesAddress.FromBusAddress(firstRow), rowStrideColors) { }

	/// <summary>
	/// Plain names label the own-state section, and the parenthesised ones label the argument
	/// section written first.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource", "FirstRow");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource", "RowStrideColors");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource", "(FirstRow)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource", "(RowStrideColors)");

	/// <summary>
	/// FirstRow is written with WriteValue as a structured SnesAddress, and the stride with
	/// WriteScalar; the argument section comes before the own-state section.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_0);
		__writer.WriteValue(FirstRow);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_1);
		__writer.WriteScalar(RowStrideColors);
		__StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_0);
		__writer.WriteValue(FirstRow);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource_1);
		__writer.WriteScalar(RowStrideColors);
	}

	/// <summary>
	/// Neither written field is reported as a child, so a visitor finds nothing to walk here.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(IStateGraphVisitor __visitor)
	{
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	/// <summary>
	/// Same pattern as the generic record, but the last argument is a layout string listing each
	/// written field with its type, with SnesAddress expanded to its int Value, in the order the
	/// writer emits them.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(EnemyAuxiliaryPaletteSource))) return;
		__registry.Node<EnemyAuxiliaryPaletteSource>(
			new StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource"),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(__writer),
			__reader => new EnemyAuxiliaryPaletteSource(__reader, default(StateGraphRestore)),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_EnemyAuxiliaryPaletteSource(__visitor),
			"SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource{(FirstRow):SuperMetroid.AssetExtraction.Cartridge.SnesAddress{Value:int;};(RowStrideColors):int;FirstRow:SuperMetroid.AssetExtraction.Cartridge.SnesAddress{Value:int;};RowStrideColors:int;}"
		);
	}
}
