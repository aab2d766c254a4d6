/*
 * Holds the fixed table that pairs each of the four cover orientations with its string key; the
 * orientation JSON converter passes it to its base.
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusArmCannonCoverOrientationKeys 
{
    /// <summary>
    /// Each key is spelled exactly like its enum member name.
    /// </summary>
    internal static InstalledKeys<SamusArmCannonCoverOrientation> Installed { get; } =
        new(new Dictionary<SamusArmCannonCoverOrientation, string>
        {
            [SamusArmCannonCoverOrientation.Vertical] = "Vertical",
            [SamusArmCannonCoverOrientation.Horizontal] = "Horizontal",
            [SamusArmCannonCoverOrientation.DownwardDiagonal] = "DownwardDiagonal",
            [SamusArmCannonCoverOrientation.UpwardDiagonal] = "UpwardDiagonal",
        });
}
