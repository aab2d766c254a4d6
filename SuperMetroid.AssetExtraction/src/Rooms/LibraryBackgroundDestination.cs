/*
 * Five library background destinations numbered one to five, so zero is not a defined member.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

public enum LibraryBackgroundDestination { BackgroundFirstPage = 1, BackgroundSecondPage, KraidBackgroundPages, StatueGhostSpriteCharacters, KraidLayer3Characters }
