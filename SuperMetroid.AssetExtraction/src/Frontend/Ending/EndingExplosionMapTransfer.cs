#pragma warning disable

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// A named copy of the explosion already decompressed into the renderer scratch window.
/// </summary>
internal sealed partial record EndingExplosionMapTransfer(EndingExplosionPicture Fragment) : EndingTransfer;
