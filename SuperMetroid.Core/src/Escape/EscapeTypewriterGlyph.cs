using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Escape;

/// <summary>
/// A single typed character and the corner of the plane where it is drawn.
/// </summary>
public readonly partial record struct EscapeTypewriterGlyph(
	Position16<PlanePixels> Corner,
	string Picture
) : IStateGraphNode
{
	/// <summary>
	/// The picture key is the message's installed key, then "Typed.", then the character itself.
	/// </summary>
	public static string PictureOf(Artwork.EscapeTypewriterMessageId message, char character)
		=> $"{Artwork.EscapeTypewriterMessageIdKeys.Installed.Of(message)}Typed.{character}";
	
	/// <summary>
	/// Only the space is skipped; every other character gets a picture.
	/// </summary>
	public static bool Types(char character) => character is not ' ';
}
