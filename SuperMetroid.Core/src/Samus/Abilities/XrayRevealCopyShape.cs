namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The xray reveal copy shape: CopyOne, CopyBrinstar, CopyWide, CopyTall, CopySquare.
/// </summary>
public enum XrayRevealCopyShape
{
    CopyOne,
    CopyBrinstar,
    CopyWide,
    CopyTall,
    CopySquare,
}
