using SuperMetroid.Core.Assets;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A room's turning floor, drawn as a scene of its own. Everything a frame reads comes by value: the paint the room's pictures were
/// built against, the placed floor, and the gradient layer.
/// </summary>
[StateGraph]
public sealed partial class FloorScene : DisplayScene
{
	/// <summary>
	/// The shading and drawlist the floor's pieces were built against.
	/// </summary>
	public FramePaint Paint { get; }

	/// <summary>
	/// The placed floor this scene draws.
	/// </summary>
	public PlacedFloor Floor { get; }

	/// <summary>
	/// The gradient layer the floor's shading reads, if any.
	/// </summary>
	public ScreenGradientLayer? Gradient { get; }

	/// <param name="paint">
	/// The frame's colour lighting the pieces show under.
	/// </param>
	/// <param name="floor">
	/// The placed floor the blit is of.
	/// </param>
	/// <param name="brightness">
	/// The scene's blend scale.
	/// </param>
	/// <param name="gradient">
	/// The gradient layer the room's floor color rendering reads when the floor draws with a shading pair.
	/// </param>
	public FloorScene(FramePaint paint, PlacedFloor floor, DisplayBrightness brightness, ScreenGradientLayer? gradient = null)
		: base(brightness)
	{
		// AtBrightness passes paint, floor and gradient through unchanged, so a rebuilt scene
		// differs only in Brightness.
		Paint = Ensure.NotNull(paint);
		Floor = floor;
		// Null unless given; then the floor's shading reads no gradient layer.
		Gradient = gradient;
	}

	/// <inheritdoc/>
	public override void DrawWith<TDrawer>(TDrawer drawer) => drawer.DrawTurningFloor(this);

	/// <inheritdoc/>
	internal override DisplayScene AtBrightness(DisplayBrightness brightness) => brightness == Brightness
		? this
		: new FloorScene(Paint, Floor, brightness, Gradient);
}
