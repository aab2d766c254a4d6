using System.Collections.Generic;
using static SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDocument;

namespace SuperMetroid.AssetExtraction.Bosses;

internal sealed partial record BossAndIntroOverreadDocument(
    int Version,
    ContourRecord KraidNailPastLedges,
    int CrocomireLastShotGradient,
    IReadOnlyList<FallStep> ShellFragmentFallPastCurve)
{
    internal sealed partial record ContourRecord(
        int LeftOffset,
        int Bound);

    internal sealed partial record FallStep(decimal Pixels);
}
