/*
 * Three tile word writers: two escape texts and the Torizo Chozo talk.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

public enum TileWordWriter { ZebesEscapeText, CeresEscapeText, TorizoChozoTalk }
