using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// An atmosphere: a mist or light drawn in <b>two parts</b> over the
/// background, each one layer of its <see cref="Picture"/>. A picture may
/// install either part or both, but not neither.
/// </summary>
[StateGraph("SuperMetroid.Core.Fx.Artwork.AtmosphereArtwork")]
public sealed partial record AtmosphereArtwork : RoomEffectArtwork
{
	protected override Type EqualityContract => typeof(AtmosphereArtwork);

	public AtmosphereArtwork(LayeredPicture picture)
	{
		Picture = Ensure.NotNull(picture, nameof(picture));
		// Size is the block the picture shows. A picture installing neither part has no such
		// block, so construction fails here and no instance ever holds an empty Size.
		Size = picture.ShowsSomething(out var size)
			? size : throw new InvalidDataException(
				"An atmosphere's picture installs neither of its parts.");
	}

	/// <summary>Both parts of the atmosphere.</summary>
	public LayeredPicture Picture { get; }

	/// <summary>
	/// The <b>block</b> this effect's <see cref="Picture"/> shows, in image
	/// pixels.
	/// </summary>
	public Extent16<ImagePixels> Size { get; }
}
