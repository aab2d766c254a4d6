/*
 * Places the pictures of Ceres's escape warning on the superimposed-background plane. The Japanese
 * subtitle's second line is placed relative to its first, so moving the first line moves both.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

internal static partial class CeresEscapeWarningPictures
{
    static Offset16<PlanePixels> NextLine => new(0, 16);

    internal static readonly CeresEscapeWarningPicture Emergency = new("emergency", new Position16<PlanePixels>(88, 48));

    internal static readonly CeresEscapeWarningPicture JapaneseSelfDestructLine = new("japanese_self_destruct", new Position16<PlanePixels>(80, 160));
    /// <summary>
    /// This field must stay below the self-destruct line, because static initializers run in
    /// textual order. It lands at (80, 176), which is (80, 160) plus NextLine's (0, 16).
    /// </summary>
    internal static readonly CeresEscapeWarningPicture JapaneseEscapeLine = new("japanese_escape", JapaneseSelfDestructLine.Corner + NextLine);

    /// <summary>The subtitle's two lines, in order.</summary>
    internal static ImmutableArray<CeresEscapeWarningPicture> JapaneseSubtitle { get; } = [JapaneseSelfDestructLine, JapaneseEscapeLine];
}
