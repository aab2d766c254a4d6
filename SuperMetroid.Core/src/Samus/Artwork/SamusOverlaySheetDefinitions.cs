using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Stable overlay frame addresses. The <see cref="SamusArmCannonCoverFrameKeys"/> component names the
/// cover frame.
/// </summary>
public static partial class SamusOverlaySheetDefinitions
{
    /// <summary>
    /// Same three-part shape as the explosion keys: "ArmCannon.&lt;direction key&gt;.&lt;cover
    /// frame key&gt;".
    /// </summary>
    public static string ArmCannonFrame(SamusProjectileDirection direction, SamusArmCannonCoverFrame frame) =>
        "ArmCannon." + SamusProjectileDirectionKeys.Installed.Of(direction) + "." +
        SamusArmCannonCoverFrameKeys.Installed.Of(frame);
}
