/*
 * Maps each gameplay message to a fixed text key, and groups the room asset catalogs that a room
 * is built from. The key table is built once, when the type initializes, from a dictionary with
 * one entry per GameplayMessageId member. RoomAssetCatalogs takes its four catalogs in the
 * constructor and keeps them as init-only properties.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms;

internal readonly partial record struct ActiveRoomGeometry(SuperMetroid.Core.Progression.AreaId Area, SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.MapTiles> MapPosition, int FallingCameraOffset, int RisingCameraOffset);
internal static partial class GameplayMessageIdKeys
{
	/// <summary>
	/// The Add form of collection initializer throws ArgumentException on a repeated key when the
	/// type initializes, instead of overwriting it. Each of the 27 enum members, including
	/// GunshipSaveConfirmation at 28, has exactly one entry.
	/// </summary>
	internal static InstalledKeys<GameplayMessageId> Installed { get; } = new InstalledKeys<GameplayMessageId>(new System.Collections.Generic.Dictionary<GameplayMessageId, string>
	{
		{ GameplayMessageId.EnergyTank, "EnergyTank" },
		{ GameplayMessageId.MissileTank, "MissileTank" },
		{ GameplayMessageId.SuperMissileTank, "SuperMissileTank" },
		{ GameplayMessageId.PowerBombTank, "PowerBombTank" },
		{ GameplayMessageId.GrappleBeam, "GrappleBeam" },
		{ GameplayMessageId.XrayScope, "XrayScope" },
		{ GameplayMessageId.VariaSuit, "VariaSuit" },
		{ GameplayMessageId.SpringBall, "SpringBall" },
		{ GameplayMessageId.MorphBall, "MorphBall" },
		{ GameplayMessageId.ScrewAttack, "ScrewAttack" },
		{ GameplayMessageId.HiJumpBoots, "HiJumpBoots" },
		{ GameplayMessageId.SpaceJump, "SpaceJump" },
		{ GameplayMessageId.SpeedBooster, "SpeedBooster" },
		{ GameplayMessageId.ChargeBeam, "ChargeBeam" },
		{ GameplayMessageId.IceBeam, "IceBeam" },
		{ GameplayMessageId.WaveBeam, "WaveBeam" },
		{ GameplayMessageId.SpazerBeam, "SpazerBeam" },
		{ GameplayMessageId.PlasmaBeam, "PlasmaBeam" },
		{ GameplayMessageId.Bombs, "Bombs" },
		{ GameplayMessageId.MapDataAccessCompleted, "MapDataAccessCompleted" },
		{ GameplayMessageId.EnergyRechargeCompleted, "EnergyRechargeCompleted" },
		{ GameplayMessageId.MissileRechargeCompleted, "MissileRechargeCompleted" },
		{ GameplayMessageId.SaveConfirmation, "SaveConfirmation" },
		{ GameplayMessageId.SaveCompleted, "SaveCompleted" },
		{ GameplayMessageId.ReserveTank, "ReserveTank" },
		{ GameplayMessageId.GravitySuit, "GravitySuit" },
		{ GameplayMessageId.GunshipSaveConfirmation, "GunshipSaveConfirmation" }
	});
}
public sealed partial record RoomAssetCatalogs
{
	/// <summary>
	/// Every argument passes through Ensure.NotNull with its parameter name before it is stored, so
	/// a null catalog is checked at construction rather than at first use.
	/// </summary>
	public RoomAssetCatalogs(RoomLevelArtworks visualLayouts, InstalledRoomLevelStreams levelStreams, InstalledRoomArtwork blockSheets, SuperMetroid.Core.Compatibility.ScrollCellsPastRoomScreens<SuperMetroid.Core.Rooms.Scrolling.RoomScrollState> scrollCellsPastRoomScreens)
	{
		this.BlockSheets = Ensure.NotNull(blockSheets, "blockSheets");
		this.VisualLayouts = Ensure.NotNull(visualLayouts, "visualLayouts");
		this.LevelStreams = Ensure.NotNull(levelStreams, "levelStreams");
		this.ScrollCellsPastRoomScreens = Ensure.NotNull(scrollCellsPastRoomScreens, "scrollCellsPastRoomScreens");
	}

	/// <summary>
	/// VisualLayouts and LevelStreams have internal init, so only this assembly can set them in an
	/// object initializer or with-expression. BlockSheets and ScrollCellsPastRoomScreens can be set
	/// that way from anywhere. A with-expression sets values through init and does not run the
	/// constructor's checks.
	/// </summary>
	public RoomLevelArtworks VisualLayouts { get; internal init; }

	public InstalledRoomLevelStreams LevelStreams { get; internal init; }

	public InstalledRoomArtwork BlockSheets { get; init; }

	public SuperMetroid.Core.Compatibility.ScrollCellsPastRoomScreens<SuperMetroid.Core.Rooms.Scrolling.RoomScrollState> ScrollCellsPastRoomScreens { get; init; }
}
