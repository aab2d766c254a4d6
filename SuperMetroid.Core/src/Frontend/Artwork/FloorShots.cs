/*
 * Caches one AffineFloor per sprite-sheet frame, found by sheet id and frame name, so every
 * request for the same frame object gets the same floor.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Frontend.Artwork;

/// <summary>
/// Turns a floor picture into an <see cref="AffineFloor"/> — once each.
/// </summary>
public static partial class FloorShots
{
    /// <summary>
    /// Weak keys: an entry lasts only as long as its frame, and GetValue stores one floor per
    /// frame.
    /// </summary>
    private static readonly ConditionalWeakTable<SpriteSheetFrame, AffineFloor> floors = new();

    public static AffineFloor Of(
        InstalledSpriteSheets sheets, SpriteSheetId sheet, string frame) =>
        floors.GetValue(
            Ensure.NotNull(sheets, nameof(sheets)).Get(sheet).Frame(frame),
            static picture => new AffineFloor(picture));
}
