using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Artwork;

// The frame key for every projectile in every sheet: the beams pick the sheet, the composition's name is
// the frame.
public static partial class ProjectileSheetFrames
{
    // The sheet to draw a shot in, by the beams it carries.
    public static SpriteSheetId For(SamusBeamCombination beams) => ProjectileSheetDefinitions.Sheets[beams];

    /// <summary>
    /// The prefix keeps a composition's projectile, flare and hit frames apart within one sheet.
    /// For example, group Missile with pose "Spin" gives "Projectile.Missile.Spin".
    /// </summary>
    public static string ProjectileFrame(ProjectileSpriteId composition) => "Projectile." + composition.Name;

    public static string FlareFrame(ProjectileSpriteId composition) => "Flare." + composition.Name;

    /// <summary>
    /// The frame name uses the pose's installed key, not the enum member's name, so renaming a
    /// member leaves the frame name unchanged.
    /// </summary>
    public static string TrailFrame(ProjectileTrailFrame pose) => "Trail." + ProjectileTrailFrameKeys.Installed.Of(pose);

    // The burst survives a hit, so it names the shot it answers.
    public static string HitBurstFrame(ProjectileSpriteId composition) => "Hit." + composition.Name;
}
