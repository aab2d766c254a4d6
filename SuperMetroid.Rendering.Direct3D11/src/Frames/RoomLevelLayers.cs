/*
 * Bundles the layers, text, tables and colourings of one room frame into a single value.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>
/// Generated record equality compares members one by one; the table wrappers let the two
/// array-backed members compare by content. Only FxOverlay is nullable.
/// </summary>
internal readonly record struct RoomLevelLayers(
	RoomBackgroundLayer Foreground,
	RoomBackgroundLayer Background,
	RoomDoorBackground Door,
	ShownRoomWarning ForegroundText,
	SkyPictures Sky,
	ShownFxOverlay? FxOverlay,
	ShownRoomWarning BackgroundText,
	AffineFloor Floor,
	ShownBossBody BossBody,
	XrayRevealPlane XrayReveal,
	RoomBackgroundImagePlane BackgroundImage,
	SpriteSheetFrame MessagePicture,
	PicturedHud Hud,
	PicturedPlaneTables Planes,
	PictureGridTables Grids,
	D3D11PictureColouring HudColouring,
	D3D11PictureColouring FloorColouring);
