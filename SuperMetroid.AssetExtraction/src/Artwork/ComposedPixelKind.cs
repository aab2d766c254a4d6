namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// How hardware treats a composed pixel after blending: opaque pixels hide background
/// layers, a clear pixel stops blending, blending ones feed the additive-blend result.
/// </summary>
internal enum ComposedPixelKind
{
   /// <summary>
   /// Values are implicit, so the member order fixes each number.
   /// </summary>
   Transparent,
   Clear,
   Opaque,
   Blending,
}
