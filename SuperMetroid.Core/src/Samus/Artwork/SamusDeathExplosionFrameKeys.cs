/*
 * Maps each death explosion frame to the string component that
 * SamusDeathSheetDefinitions.ExplosionFrame appends after the facing key through InstalledKeys.Of.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Component keys for explosion artwork frames.
/// </summary>
internal static partial class SamusDeathExplosionFrameKeys
{
    /// <summary>
    /// Each key equals its enum member's name, and the same nine frames are listed in
    /// SamusDeathSheetDefinitions.Explosion, so keep the two in step when adding a frame.
    /// </summary>
    internal static InstalledKeys<SamusDeathExplosionFrame> Installed { get; } =
        new(new Dictionary<SamusDeathExplosionFrame, string>
        {
            [SamusDeathExplosionFrame.SuitGlowing] = "SuitGlowing",
            [SamusDeathExplosionFrame.SuitCracking] = "SuitCracking",
            [SamusDeathExplosionFrame.SuitShattering] = "SuitShattering",
            [SamusDeathExplosionFrame.PiecesFlying] = "PiecesFlying",
            [SamusDeathExplosionFrame.PiecesSpreading] = "PiecesSpreading",
            [SamusDeathExplosionFrame.PiecesScattered] = "PiecesScattered",
            [SamusDeathExplosionFrame.SuitlessHairStreaming] = "SuitlessHairStreaming",
            [SamusDeathExplosionFrame.SuitlessHairGleaming] = "SuitlessHairGleaming",
            [SamusDeathExplosionFrame.SuitlessHairDimming] = "SuitlessHairDimming"
        });
}
