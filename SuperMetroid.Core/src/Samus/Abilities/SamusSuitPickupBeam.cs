using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>The shape of a suit pickup beam.</summary>
public enum SamusSuitPickupBeamShape
{
    /// <summary>
    /// A default beam, including None, has this shape with Left, Right and Progress all zero.
    /// </summary>
    SixteenBit = 0,
    /// <summary>
    /// No shape is 1.
    /// </summary>
    EightBit = 2,

    // The stages of the light beam, as the suit pickup draws them.
    GrowingFromEdges,
    Column,
    CurvedColumn,
    ClosingCurvedColumn,
    CenterLine,
}

/// <summary>One beam of the suit pickup effect: its shape, its left and right values, and its progress.</summary>
public readonly partial record struct SamusSuitPickupBeam(
    SamusSuitPickupBeamShape Shape,
    int Left,
    int Right,
    int Progress) : IStateGraphNode
{
    /// <summary>The empty beam.</summary>
    public static SamusSuitPickupBeam None => default;
}

/// <summary>Fixed dimensions of the suit pickup effect.</summary>
public static partial class SamusSuitPickupDefinitions
{
    /// <summary>The screen width the suit pickup fill is measured against.</summary>
    public const int ScreenX = 120;

    /// <summary>The screen height the suit pickup fill is measured against.</summary>
    public const int ScreenY = 136;
}

/// <summary>A suit pickup flash: the beam and the colour it shows.</summary>
public readonly partial record struct SamusSuitPickupFlash(
    SamusSuitPickupBeam Beam,
    RgbColor Color) : IStateGraphNode;
