using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Looks composed for a frame, with the ArtworkOfLook flag alongside.
/// </summary>
internal sealed partial record FrameDrawnLooks(IReadOnlyList<ComposedLook> Looks, bool ArtworkOfLook);
