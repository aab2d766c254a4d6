using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The part-priority row key.
/// </summary>
internal readonly partial record struct SamusBodyPictureKey(
	SamusSpritemapId? Top,
	SamusSpritemapId? Bottom,
	SamusBodyPicture? TopPicture,
	SamusBodyPicture? BottomPicture,
	Offset16<ScreenPixels>? ChestCover);
