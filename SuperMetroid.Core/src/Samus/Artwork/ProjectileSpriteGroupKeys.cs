/*
 * Maps each projectile sprite group to the string that names its spritemap.
 * ProjectileSpriteId.Name reads this table through Installed.Of and appends "." and the pose.
 * ProjectileSheetFrames then puts "Projectile.", "Flare." or "Hit." in front of that name. For
 * example, group Missile with pose "Idle" gives the name "Missile.Idle" and the projectile frame
 * "Projectile.Missile.Idle".
 */
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Artwork;

// Keys for the assets this package authors: the sprite groups that name a projectile's spritemap.
[StateGraphCatalog]
internal static partial class ProjectileSpriteGroupKeys
{
    /// <summary>
    /// Each string is spelled the same as its enum member. Editing a string here renames every
    /// frame key built from that group.
    /// </summary>
    internal static InstalledKeys<ProjectileSpriteGroup> Installed { get; } = new(new Dictionary<ProjectileSpriteGroup, string>
    {
        [ProjectileSpriteGroup.Power]                = "Power",
        [ProjectileSpriteGroup.Plasma]               = "Plasma",
        [ProjectileSpriteGroup.MissileExplosion]     = "MissileExplosion",
        [ProjectileSpriteGroup.BombExplosion]        = "BombExplosion",
        [ProjectileSpriteGroup.SuperMissileExplosion]= "SuperMissileExplosion",
        [ProjectileSpriteGroup.PowerBomb]            = "PowerBomb",
        [ProjectileSpriteGroup.BeamExplosion]        = "BeamExplosion",
        [ProjectileSpriteGroup.Bomb]                 = "Bomb",
        [ProjectileSpriteGroup.Missile]              = "Missile",
        [ProjectileSpriteGroup.SuperMissile]         = "SuperMissile",
        [ProjectileSpriteGroup.Wave]                 = "Wave",
        [ProjectileSpriteGroup.ChargedWave]          = "ChargedWave",
        [ProjectileSpriteGroup.PlasmaWave]           = "PlasmaWave",
        [ProjectileSpriteGroup.Spazer]               = "Spazer",
        [ProjectileSpriteGroup.ChargedSpazer]        = "ChargedSpazer",
        [ProjectileSpriteGroup.ChargedPower]         = "ChargedPower",
        [ProjectileSpriteGroup.SpazerStartup]        = "SpazerStartup",
        [ProjectileSpriteGroup.PlasmaStartup]        = "PlasmaStartup",
        [ProjectileSpriteGroup.FlareMain]            = "FlareMain",
        [ProjectileSpriteGroup.FlareSlowSparksRight] = "FlareSlowSparksRight",
        [ProjectileSpriteGroup.FlareFastSparksRight] = "FlareFastSparksRight",
        [ProjectileSpriteGroup.FlareSlowSparksLeft]  = "FlareSlowSparksLeft",
        [ProjectileSpriteGroup.FlareFastSparksLeft]  = "FlareFastSparksLeft",
        [ProjectileSpriteGroup.HitBurst]             = "HitBurst",
    });
}
