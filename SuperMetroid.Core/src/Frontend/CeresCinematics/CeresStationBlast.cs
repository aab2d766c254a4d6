using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The Space Colony's power-bomb flash: a power bomb's blast timeline and glow colours, shown through an oval
/// window around the centre the blast was spawned at.
/// </summary>
internal sealed partial class CeresStationBlast : IStateGraphNode
{
    private readonly PowerBombBlastTimeline timeline = new PowerBombBlastTimeline();
    private Offset16<ScreenPixels> centre;

    /// <summary>
    /// Spawning again restarts the timeline and moves the oval to the new centre.
    /// </summary>
    internal void Spawn(Offset16<ScreenPixels> screenCentre)
    {
        centre = screenCentre;
        timeline.Start();
    }

    internal void StepFrame(InstalledPowerBombGlowColors glowColors) => timeline.StepFrame(glowColors);

    /// <summary>The window over the blast this frame, or none once the timeline has run out.</summary>
    internal ColourAddWindowLayer? Capture()
    {
        if (!timeline.IsRunning) return null;
        int horizontalRadius = timeline.ShownRadius;
        // The height follows from the shown width, as for a power bomb's oval.
        int verticalRadius = PowerBombBlastOval.VerticalRadius(horizontalRadius);
        // A zero vertical radius gives a closed window instead of an oval with no height.
        ScreenWindow window = verticalRadius == 0
            ? ScreenWindow.Closed
            : ScreenWindow.Of(WindowOval.Ellipse(centre, new Extent16<ScreenPixels>(horizontalRadius, verticalRadius)), 0, 224);
        return new ColourAddWindowLayer(window, timeline.GlowColor, Steps: null);
    }
}
