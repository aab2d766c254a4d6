using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Alcoon;

/// <summary>
///   What a face's side shares of its walk along the floor: how far each of its eight
///   frames advances — the same 2 pixels for both faces' cycles, from KAR605.102 and
///   KAR605.108 — and how many cycles one walk plays out, taken in turn from the
///   start: 2 cycles, then 1, then 2 again, then 3. The pose a cycle keeps to — the
///   walking mouth closed for both faces, from KAR605.101 and KAR605.107 — and the
///   wall walks' separate strides stay with their own holders, from KAR605.099 and
///   KAR605.106.
/// </summary>
internal static partial class AlcoonWalkDefinitions
{
    /// <summary>The cycles a walk plays, roll after roll from the start, from KAR605.101 and KAR605.107 — 2, 1, 2, then 3, and back to 2.</summary>
    internal static readonly WeightedRandomChoice<int> WalkCycles = WeightedRandomChoice<int>.InTurn(
        RandomSampleField.OneOf(4),
        [2, 1, 2, 3]);

    /// <summary>The cycles a freshly emerged walk plays — 1, per KAR605.101 / KAR605.107.</summary>
    internal const int EmergedWalkCycles = 1;

    /// <summary>The 2 pixels each of a cycle's eight frames composes with its own direction for both faces, from KAR605.102 and KAR605.108.</summary>
    internal static SignedSixteenSixteen StrideDistance { get; } = SignedSixteenSixteen.FromWholePixels(2);
}
