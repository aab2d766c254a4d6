using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

/// <summary>
/// Record equality compares the two byte arrays by reference, not by contents.
/// </summary>
public sealed partial record FileSelectExtraction(byte[] Layout, byte[] Artwork)
    : IStateGraphNode;
