using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// One shown, hidden, or fading body step.
/// </summary>
public sealed partial class BossBodyFrame : IStateGraphNode
{
    /// <summary>Creates a frame.</summary>
    /// <param name="name">The frame's display name.</param>
    /// <param name="shown">The picture drawn whole, or none for a pure hiding step.</param>
    /// <param name="anchor">The room anchor the drawing splats at.</param>
    /// <param name="dissolve">The fading picture's dissolve; omitted when nothing fades.</param>
    public BossBodyFrame(
        string name,
        BossBodyPicture? shown,
        Offset16<RoomPixels> anchor,
        PictureDissolve? dissolve = null)
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        // A dissolve fades the shown picture, so it needs one of the same size. A dissolve with no
        // shown picture throws.
        if (dissolve != null && (shown is null || dissolve.Size != shown.Picture.Size))
        {
            throw new ArgumentException(
                $"Boss body frame {name} dissolves a picture it does not show at the dissolve's size.",
                nameof(dissolve));
        }

        Name = name;
        Shown = shown;
        Anchor = anchor;
        Dissolve = dissolve;
    }

    /// <summary>
    /// Chains to the public constructor so its checks rerun on the new picture, then sets Hidden.
    /// Frames built any other way keep Hidden at its default. At passes a copy that changes only
    /// Depth, so the dissolve size check still passes.
    /// </summary>
    private BossBodyFrame(BossBodyFrame frame, BossBodyPicture? shown, HiddenPicturePixels hidden)
        : this(frame.Name, shown, frame.Anchor, frame.Dissolve)
    {
        Hidden = hidden;
    }

    public string Name { get; }

    /// <summary>The current picture this step draws, or none for a pure hiding step.</summary>
    public BossBodyPicture? Shown { get; }

    public Offset16<RoomPixels> Anchor { get; }

    /// <summary>The dissolve applied on redraw for a fading step; null otherwise.</summary>
    internal PictureDissolve? Dissolve { get; }

    /// <summary>The pixels hidden by the frame's redraw; only set on frames made by
    /// <see cref="Hiding"/> or copied from them.</summary>
    public HiddenPicturePixels Hidden { get; }

    /// <summary>
    /// A copy of this frame hiding exactly <paramref name="hidden"/> — the drawer's carry-forward
    /// for a frame that leaves the current marks in place.
    /// </summary>
    internal BossBodyFrame Hiding(HiddenPicturePixels hidden) => new(this, Shown, hidden);

    /// <summary>
    /// This frame drawn at <paramref name="depth"/>; itself when nothing is shown or the depth
    /// already matches.
    /// </summary>
    public BossBodyFrame At(BossBodyDepth depth) => Shown is { } shown && shown.Depth != depth
        ? new BossBodyFrame(this, shown with { Depth = depth }, Hidden)
        : this;
}
