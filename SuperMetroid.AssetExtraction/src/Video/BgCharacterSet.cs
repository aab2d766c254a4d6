/*
 * RoomArea aliases Tiles at zero and Hud aliases Layer3 at one, so only two distinct values exist.
 */
namespace SuperMetroid.AssetExtraction.Video;

public enum BgCharacterSet { Tiles = 0, Layer3 = 1, RoomArea = Tiles, Hud = Layer3 }
