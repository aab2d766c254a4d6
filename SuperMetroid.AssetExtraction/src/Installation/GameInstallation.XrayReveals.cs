namespace SuperMetroid.AssetExtraction.Installation;

using Core.Samus.Abilities.Artwork;
using Samus;

sealed partial record GameInstallation
{
    /// <summary>
    /// The directory holding the X-ray reveal visuals.
    /// </summary>
    internal string XrayRevealVisualDirectory =>
        Path.Combine(ContentDirectory, "xray-reveals");

    /// <summary>
    /// Loads the X-ray reveal visuals from the directory above.
    /// </summary>
    internal InstalledXrayReveals LoadXrayRevealVisuals() =>
        XrayRevealVisualFiles.Load(XrayRevealVisualDirectory);
}
