namespace SuperMetroid.Core.Frontend.Ending;

using SuperMetroid.Core;

// The sprite frames of the wake's shooting stars: the looks a star is drawn with, and the
// frame each one is drawn from on the sheet.
internal static partial class EndingShootingStarFrames
{
    // The frame a look is drawn from on the sheet; a look without a frame is a defect.
    internal static string SheetFrameName(EndingShootingStarLook look) =>
        Ensure.Listed(
            EndingShootingStarDefinitions.SheetFrameNames,
            look,
            nameof(look));

    // The looks a star is drawn with, in order.
    internal static IReadOnlyList<EndingShootingStarLook> Visible { get; } =
    [
        EndingShootingStarLook.FaintSpeck,
        EndingShootingStarLook.BrightSpeck,
        EndingShootingStarLook.DimStar,
        EndingShootingStarLook.FullStar,
    ];
}
