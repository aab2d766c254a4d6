namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// How an x-ray reveal block shows what it hides, in the cartridge's order; the second names are the cartridge table's.
/// </summary>
public enum XrayRevealShape
{
    VerticalExtension,
    HorizontalExtension,
    CopyOne,
    CopyBrinstar,
    CopyWide,
    CopyTall,
    CopySquare,
    Corners = VerticalExtension,
    TopCorners = HorizontalExtension,
    TopEdges = CopyOne,
    SideEdges = CopyBrinstar,
    HorizontalEdges = CopyWide,
    AllEdges = CopyTall,
    WholeScreen = CopySquare,
}
