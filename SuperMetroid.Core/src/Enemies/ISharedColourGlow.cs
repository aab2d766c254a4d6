/*
 * Exposes an optional shared shade, which may be null.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies;

internal interface ISharedColourGlow
{
    PictureShade? SharedShade { get; }
}
