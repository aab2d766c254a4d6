namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A picture that an <see cref="OverlayBlendLayer"/> lays over the display.
/// </summary>
public abstract partial record OverlayPicture
{
	/// <summary>
	/// Private protected keeps every picture kind inside this assembly.
	/// </summary>
	private protected OverlayPicture()
	{
	}
}
