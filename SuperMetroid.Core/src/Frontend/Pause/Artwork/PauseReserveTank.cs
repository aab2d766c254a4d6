/*
 * Draws the pause screen's reserve tanks from a sprite sheet. A presentation holds exactly six
 * screen anchors. Draw takes the anchor for a tank index, looks up the requested visual's frame
 * name in the definitions table, adds the ReserveTank sheet prefix, and places that image at the
 * anchor with standard shading. Fill levels turn a step count into one of the Empty to Fill7
 * visuals.
 */
namespace SuperMetroid.Core.Frontend.Pause.Artwork;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

public sealed partial class PauseReserveTankPresentation
{
    internal readonly Offset16<ScreenPixels>[] anchors;
    internal PauseReserveTankPresentation(Offset16<ScreenPixels>[] anchors)
    {
        Ensure.NotNull(anchors);
        if (anchors.Length != PauseReserveTankDefinitions.AnchorCount) throw new System.IO.InvalidDataException($"Reserve tanks require {PauseReserveTankDefinitions.AnchorCount} anchors.");
        // Stores a copy, so later writes to the caller's array cannot move the tanks.
        this.anchors = [.. anchors];
    }

    internal Offset16<ScreenPixels> Anchor(int index)
    {
        // The uint cast also rejects negative indexes, since -1 turns into a very large unsigned
        // value.
        if ((uint)index >= (uint)anchors.Length) throw new ArgumentOutOfRangeException(nameof(index));
        return anchors[index];
    }

    public void Draw(
        ScreenSprites entries,
        SpriteSheet sheet,
        PauseReserveTankVisual visual,
        int index)
    {
        // The anchor is resolved first, so a bad index throws before anything is added to entries.
        var anchor = Anchor(index);
        var frameName = PauseReserveTankDefinitions.InstalledNames.Of(visual);
        Ensure.NotNull(entries).AddImage(Ensure.NotNull(sheet).Frame(PauseReserveTankParts.SheetFrameName(frameName)), anchor, PictureShading.Standard);
    }
}

public static partial class PauseReserveTankParts
{
    /// <summary>
    /// For example, "Fill3" becomes "ReserveTank.Fill3".
    /// </summary>
    public static string SheetFrameName(string frame) => $"ReserveTank.{frame}";

    public static IEnumerable<PauseReserveTankFrame> Frames() => PauseReserveTankDefinitions.Frames;

    /// <summary>
    /// The step count is the position in FillLevels: 0 gives Empty, 3 gives Fill3 and 7 gives
    /// Fill7.
    /// </summary>
    internal static PauseReserveTankVisual FillLevel(int steps) =>
        Ensure.Element(PauseReserveTankDefinitions.FillLevels, steps);
}

[StateGraph]
public static partial class PauseReserveTankDefinitions
{
    public const int AnchorCount = 6;
    internal static readonly PauseReserveTankFrame[] Frames =
    [
        new(nameof(PauseReserveTankVisual.Full), PauseReserveTankVisual.Full),
        new(nameof(PauseReserveTankVisual.EndCap), PauseReserveTankVisual.EndCap),
        new(nameof(PauseReserveTankVisual.Empty), PauseReserveTankVisual.Empty),
        new(nameof(PauseReserveTankVisual.Fill1), PauseReserveTankVisual.Fill1),
        new(nameof(PauseReserveTankVisual.Fill2), PauseReserveTankVisual.Fill2),
        new(nameof(PauseReserveTankVisual.Fill3), PauseReserveTankVisual.Fill3),
        new(nameof(PauseReserveTankVisual.Fill4), PauseReserveTankVisual.Fill4),
        new(nameof(PauseReserveTankVisual.Fill5), PauseReserveTankVisual.Fill5),
        new(nameof(PauseReserveTankVisual.Fill6), PauseReserveTankVisual.Fill6),
        new(nameof(PauseReserveTankVisual.Fill7), PauseReserveTankVisual.Fill7),
    ];
    /// <summary>
    /// Maps each visual to its frame name. ToDictionary throws if two frames share an Id, so each
    /// visual may appear only once in Frames.
    /// </summary>
    internal static InstalledKeys<PauseReserveTankVisual> InstalledNames { get; } =
        new(Frames.ToDictionary(frame => frame.Id, frame => frame.Name));

    /// <summary>
    /// Ordered by fill amount, because FillLevel indexes this array directly.
    /// </summary>
    internal static readonly PauseReserveTankVisual[] FillLevels =
    [
        PauseReserveTankVisual.Empty,
        PauseReserveTankVisual.Fill1,
        PauseReserveTankVisual.Fill2,
        PauseReserveTankVisual.Fill3,
        PauseReserveTankVisual.Fill4,
        PauseReserveTankVisual.Fill5,
        PauseReserveTankVisual.Fill6,
        PauseReserveTankVisual.Fill7,
    ];
}

public readonly partial record struct PauseReserveTankFrame(
    string Name,
    PauseReserveTankVisual Id);
