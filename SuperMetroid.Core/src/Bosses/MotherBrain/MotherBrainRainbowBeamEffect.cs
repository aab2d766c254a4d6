using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mother Brain's rainbow beam. Each frame it advances the beam's colour cycle and aims the beam's cone
/// from her head along the given angle. Her Draw handler reads the snapshot to render it.
/// </summary>
public sealed partial class MotherBrainRainbowBeamEffect : IStateGraphNode
{
    /// <summary>The rainbow colour cycle while the beam is shown; null while it is hidden.</summary>
    private AnimationPlayer<MotherBrainRainbowBeamSegment, RgbColor, NoAnimationCue>? colours;

    /// <summary>
    /// The colours last bound, against which the installed colours are recompared each frame: while
    /// they hold, each frame moves on the rainbow; only when they change does the cycle rebind.
    /// </summary>
    private MotherBrainRainbowBeamColours? played;

    /// <summary>Whether the rainbow beam is shown.</summary>
    public bool Active => colours is not null;

    /// <summary>This frame's colour.</summary>
    internal RgbColor Color { get; set; }

    /// <summary>This frame's geometry.</summary>
    internal MotherBrainRainbowBeamGeometry? Geometry { get; set; }

    /// <summary>The colour the displayed frame carries.</summary>
    internal RgbColor DisplayedColor { get; set; }

    /// <summary>The displayed frame's beam, or null while it is hidden or has no geometry yet.</summary>
    public MotherBrainRainbowBeamRenderSnapshot? RenderSnapshot
    {
        get
        {
            if (Active == true &&
                Geometry is { } geometry)
            {
                // Uses DisplayedColor, not Color, so the renderer sees the colour from the last
                // LatchDisplay call.
                return new MotherBrainRainbowBeamRenderSnapshot(DisplayedColor, geometry);
            }

            return null;
        }
    }

    /// <summary>Takes this frame's colour as the displayed one.</summary>
    public void LatchDisplay() => DisplayedColor = Color;

    /// <summary>
    /// Retires the beam: no snapshot is drawn, and the colour cycle starts afresh when it is shown again.
    /// </summary>
    public void Hide()
    {
        // Geometry, Color and played are kept, but Active turns false, so RenderSnapshot is null
        // until the next Show.
        colours = null;
    }

    /// <summary>
    /// Advances the colour cycle one frame, rebinding it first when the installed colours changed, and
    /// sets the beam's geometry from the head position, the beam's angle and its angular width.
    /// </summary>
    public void Show(Position16<RoomPixels> head, RotationAngle angle,
        RotationAngle angularWidth, MotherBrainRainbowBeamColours installed)
    {
        Ensure.NotNull(installed);

        // The first Show after construction or Hide starts the cycle from its beginning, whatever
        // was played before.
        if (colours is null)
        {
            colours = AnimationPlayer<
                MotherBrainRainbowBeamSegment, RgbColor, NoAnimationCue>.Starting(
                    installed.BeamSegments, installed.BeamAnimation);
        }
        else if (!ReferenceEquals(played, installed))
        {
            // Compared by reference, so a distinct but equal colours instance still rebinds. When
            // Rebind yields no colour, the previous Color is kept.
            if (colours.Rebind(installed.BeamSegments, installed.BeamAnimation) is { } recolour)
            {
                Color = recolour;
            }
        }
        // Recorded only after any rebind, so the next frame with the same instance only steps the
        // cycle.
        played = installed;

        // A step that yields no new frame keeps the last Color.
        if (colours.StepToNewFrame() is { } colour)
        {
            Color = colour;
        }

        // Halved before conversion so both edges sit symmetrically around angle.
        RotationAngle halfAngularWidth = angularWidth.WholeStep.DividedBy(2);
        TrigonometryAngle rayHalfAngularWidth = halfAngularWidth.ToTrigonometryAngle();
        // For example, a head at (100, 60) casts the beam from (114, 65).
        Geometry = new MotherBrainRainbowBeamGeometry(
            new Position16<RoomPixels>(head.X + 14, head.Y + 5),
            angle.ToTrigonometryAngle() - rayHalfAngularWidth,
            angle.ToTrigonometryAngle() + rayHalfAngularWidth);
    }
}

/// <summary>
/// The rainbow beam's geometry for one frame: the point it is cast from and the two rays that bound
/// its cone.
/// </summary>
public readonly partial record struct MotherBrainRainbowBeamGeometry(
    Position16<RoomPixels> Mouth, TrigonometryAngle LowerEdge, TrigonometryAngle UpperEdge) : IStateGraphNode
{
    /// <summary>The point the beam is cast from, offset (14, 5) from her head.</summary>
    public Position16<RoomPixels> Mouth { get; init; } = Mouth;

    /// <summary>The lower ray's angle: the beam's angle less half its angular width.</summary>
    public TrigonometryAngle LowerEdge { get; init; } = LowerEdge;

    /// <summary>The upper ray's angle: the beam's angle plus half its angular width.</summary>
    public TrigonometryAngle UpperEdge { get; init; } = UpperEdge;
}
