using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

public sealed partial class DisplayPacket
{
    public int FrameNumber { get; }

    public DisplayScene Scene { get; }

    /// <summary>
    /// Read through to the scene, so the packet and scene brightness cannot disagree.
    /// </summary>
    public DisplayBrightness Brightness => Scene.Brightness;

    /// <summary>
    /// Every packet carries the fixed screen size; no constructor sets it.
    /// </summary>
    public Extent16<ScreenPixels> Size { get; } = ScreenGeometry.ScreenSize;

    public DisplayPacket(int frameNumber, DisplayScene scene)
    {
        // Frame numbers start at zero, and negative ones are rejected.
        FrameNumber = Ensure.AtLeastZero(frameNumber, nameof(frameNumber));
        Scene = Ensure.NotNull(scene);
    }

    /// <remarks>
    ///     internal: lets the building assembly choose the brightness of a
    ///     solid-colour packet; the public overload uses full brightness.
    /// </remarks>
    internal DisplayPacket(int frameNumber, RgbaPixel solidColor, DisplayBrightness brightness)
        : this(frameNumber, new SolidColourScene(solidColor, brightness))
    {
    }

    public DisplayPacket(int frameNumber, RgbaPixel solidColor)
        : this(frameNumber, solidColor, DisplayBrightness.Full)
    {
    }
}
