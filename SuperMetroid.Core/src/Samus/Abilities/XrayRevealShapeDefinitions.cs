using System.Runtime.CompilerServices;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>How much an x-ray scope reveals, one way of copying another block.</summary>
internal sealed partial record XrayRevealShapeDefinition(int CopiedBlocks, AreaId? OnlyIn = null);

/// <summary>How many blocks each reveal shape copies, and the area it is limited to.</summary>
internal static partial class XrayRevealShapeDefinitions
{
    /// <summary>
    /// Every shape needs an entry here, since RevealsIn indexes with no fallback. Only CopyBrinstar
    /// is limited to one area.
    /// </summary>
    internal static readonly IdentityTable<XrayRevealShape, XrayRevealShapeDefinition> Shapes =
        new(new Dictionary<XrayRevealShape, XrayRevealShapeDefinition>
        {
            [XrayRevealShape.VerticalExtension] = new(0),
            [XrayRevealShape.HorizontalExtension] = new(0),
            [XrayRevealShape.CopyOne] = new(1),
            [XrayRevealShape.CopyBrinstar] = new(1, AreaId.Brinstar),
            [XrayRevealShape.CopyWide] = new(2),
            [XrayRevealShape.CopyTall] = new(2),
            [XrayRevealShape.CopySquare] = new(4),
        });
}

/// <summary>Whether a shape reveals in an area, <see cref="XrayRevealShapeDefinition.OnlyIn"/>.</summary>
internal static partial class XrayRevealShapes
{
    /// <summary>
    /// A shape with no area limit reveals everywhere; CopyBrinstar reveals only when the area is
    /// Brinstar.
    /// </summary>
    internal static bool RevealsIn(XrayRevealShape shape, AreaId area)
        => XrayRevealShapeDefinitions.Shapes[shape].OnlyIn is not { } limit || limit == area;
}
