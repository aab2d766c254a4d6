using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>A placement paired with its save-table bit.</summary>
internal sealed record NumberedPlacement<T>(int Number, T Placement)
    where T : class;
