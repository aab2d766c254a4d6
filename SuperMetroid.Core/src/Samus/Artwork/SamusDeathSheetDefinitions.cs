using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Frame addresses for Samus death artwork. The group exposes a stable frame enumeration for the exact
/// installed frames only.
/// </summary>
public static partial class SamusDeathSheetDefinitions
{
    /// <summary>
    /// This order is the order callers enumerate. Each frame listed here also needs a text in
    /// SamusDeathExplosionFrameKeys.
    /// </summary>
    public static IReadOnlyList<SamusDeathExplosionFrame> Explosion { get; } =
    [
        SamusDeathExplosionFrame.SuitGlowing,
        SamusDeathExplosionFrame.SuitCracking,
        SamusDeathExplosionFrame.SuitShattering,
        SamusDeathExplosionFrame.PiecesFlying,
        SamusDeathExplosionFrame.PiecesSpreading,
        SamusDeathExplosionFrame.PiecesScattered,
        SamusDeathExplosionFrame.SuitlessHairStreaming,
        SamusDeathExplosionFrame.SuitlessHairGleaming,
        SamusDeathExplosionFrame.SuitlessHairDimming
    ];

    /// <summary>
    /// Builds a three-part dotted key, for example "Explosion.&lt;facing key&gt;.PiecesFlying".
    /// Both components come from the installed key tables.
    /// </summary>
    public static string ExplosionFrame(HorizontalDirection facing, SamusDeathExplosionFrame frame) =>
        "Explosion." + HorizontalDirectionKeys.Installed.Of(facing) + "." +
        SamusDeathExplosionFrameKeys.Installed.Of(frame);
}
