using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The box on which a message stands, opened about the message's middle line
/// to the size the message box currently shows, together with the message's
/// picture.
/// </summary>
public sealed partial record MessageBoxLayer : DisplayLayer
{
	internal MessageBoxLayer(SpriteSheetFrame picture, int radiusPixels)
	{
		_ = Ensure.NotNull(picture);
		// Width 256 is the whole screen and height 48 is twice the largest radius, so a centred
		// picture stays on screen and within the open box; e.g. 192 by 32 gives corner (32, 108).
		if (picture.Size.X == 0 || picture.Size.Y == 0 || picture.Size.X > 256 || picture.Size.Y > 48)
			throw new ArgumentException(
				"A message's picture must fit across the screen and within the open window.", nameof(picture));
		if (radiusPixels is < 0 or > 24)
			throw new ArgumentOutOfRangeException(nameof(radiusPixels));
		Picture = picture;
		RadiusPixels = radiusPixels;
	}

	/// <summary>The picture of this message, as it is placed.</summary>
	public SpriteSheetFrame Picture { get; }

	/// <summary>Half the height, in pixels, that the box has shown.</summary>
	public int RadiusPixels { get; }

	/// <summary>
	/// The corner at which the picture is placed, in pixels measured from the
	/// top left of the screen — centred across the screen and centred vertically
	/// on the box's middle line.
	/// </summary>
	public Position16<ScreenPixels> Corner => new((256 - Picture.Size.X) / 2, 124 - Picture.Size.Y / 2);

	/// <summary>The first screen line the box fills while it is at this size.</summary>
	public int FirstLine => 124 - RadiusPixels;

	/// <summary>The first line it no longer covers.</summary>
	public int EndLine => 124 + RadiusPixels;

	/// <summary>
	/// The box as <paramref name="messageBox"/> shows it, or
	/// <see langword="null"/> when no message is exposed.
	/// </summary>
	public static MessageBoxLayer? Capture(
		GameplayMessageBoxState messageBox,
		MessageBoxSheet messages)
	{
		// Both arguments are checked even when no message is exposed and null is returned.
		_ = Ensure.NotNull(messages);
		var exposed = Ensure.NotNull(messageBox).Exposed;
		return exposed is null ? null : Of(exposed.Message, exposed.RadiusPixels, messages);
	}

	internal static MessageBoxLayer Of(ShownMessage shown, int radiusPixels, MessageBoxSheet sheet)
		=> new(Ensure.NotNull(sheet).Picture(shown), radiusPixels);
}
