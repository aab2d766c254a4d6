using SuperMetroid.Core.Assets;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A single frame of drawing the engine commands, shown at a <see cref="DisplayBrightness"/>.
/// </summary>
[StateGraph]
public abstract partial class DisplayScene
{
	/// <param name="brightness">
	/// The scene's blend scale.
	/// </param>
	private protected DisplayScene(DisplayBrightness brightness)
	{
		// AtBrightness compares against this value to decide whether the scene can be returned as
		// is, so every subclass must pass the brightness it was actually built with.
		Brightness = brightness;
	}

	/// <summary>
	/// The brightness this scene is shown at.
	/// </summary>
	public DisplayBrightness Brightness { get; }

	/// <summary>
	/// Draws this scene through <paramref name="drawer"/>, the single seam the graphics hosts share.
	/// </summary>
	public abstract void DrawWith<TDrawer>(TDrawer drawer) where TDrawer : IDisplaySceneDrawer;

	/// <summary>
	/// Rebuilds this scene at <paramref name="brightness"/>, or returns it unchanged when it is already shown at that brightness.
	/// </summary>
	internal abstract DisplayScene AtBrightness(DisplayBrightness brightness);
}
