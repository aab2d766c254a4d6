namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// OriginRise is the vertical origin offset; a null composition means that half has no sprite
/// layout.
/// </summary>
public sealed partial record SamusBodyDecodedFrame(
    SamusBodyFramePictures Pictures,
    int OriginRise,
    SamusSpritemapId? TopComposition,
    SamusSpritemapId? BottomComposition);
