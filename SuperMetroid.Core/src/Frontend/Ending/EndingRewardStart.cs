using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// An actor's starting position and colouring; the suitless entry sets the landing line.
/// </summary>
internal readonly partial record struct EndingRewardStart(
    Offset16<ScreenPixels> Position,
    EndingSpriteColouring Colouring);
