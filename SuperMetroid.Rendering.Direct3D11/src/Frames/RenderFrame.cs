using SuperMetroid.Core;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

// Identity carries the renderer's acceptance metadata. Display is the packet
// from Core, kept as given.
public sealed class RenderFrame(
	RenderFrameIdentity identity,
	DisplayPacket display
)
{
	/// <summary>
	/// A struct, so only Display needs the null guard.
	/// </summary>
	public RenderFrameIdentity Identity { get; } = identity;
	public DisplayPacket Display { get; } =
		Ensure.NotNull(display, nameof(display));

	/// <summary>
	/// Shows the identity beside the game frame number from the display packet.
	/// </summary>
	public override string ToString()
	{
		return $"{Identity} (game frame {this.Display.FrameNumber})";
	}
}
