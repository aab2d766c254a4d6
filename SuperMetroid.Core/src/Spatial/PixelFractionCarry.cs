using System.CodeDom.Compiler;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The 8.8 carry a boundary crossing checks: the signed part past the whole pixels a position already
/// carries. A walker advances it by a travel amount and counts the pixels it crosses from the result;
/// crossing discards those whole pixels, so only the fractional remainder survives.
/// </summary>
public readonly partial record struct PixelFractionCarry : IStateGraphNode
{
    /// <summary>Builds a carry from its signed part.</summary>
    internal PixelFractionCarry(SignedEightEight part)
    {
        // The part is stored as given. Only carries made by After are sure to hold no whole
        // pixels. Any whole pixels passed in here are added to the next WholePixelsCrossedBy
        // count.
        Part = part;
    }

    /// <summary>The signed part carried past the whole pixels.</summary>
    internal SignedEightEight Part { get; }

    /// <summary>No carry, so no crossing.</summary>
    public static PixelFractionCarry None => default;

    /// <summary>Whole pixels this carry crosses under a travel amount.</summary>
    public int WholePixelsCrossedBy(SignedEightEight travel) => (Part + travel).WholePixels;

    /// <summary>The fractional carry left once a travel amount has crossed its whole pixels.</summary>
    public PixelFractionCarry After(SignedEightEight travel) => new((Part + travel).WithoutWholePixels());
}
