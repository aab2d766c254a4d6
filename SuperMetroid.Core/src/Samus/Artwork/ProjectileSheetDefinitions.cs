/*
 * Holds two static catalogs for projectile artwork: the ordered trail frames, and the table that
 * picks a projectile sprite sheet from Samus's beam combination. ProjectileSheetFrames.For reads
 * Sheets by indexer, and ProjectileSheets.Gameplay passes that method in as its sheet chooser.
 * Gameplay shots therefore reach an installed sheet through this table, while the intro flashback
 * chooser skips it and always returns the intro sheet.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Artwork;

[StateGraphCatalog]
public static partial class ProjectileSheetDefinitions
{
    /// <summary>
    /// Twelve frames in three runs of four: ice sparkle, wave ring and missile smoke. Each run ends
    /// on its fading or breaking frame. TrailFrame turns one of these into a "Trail." key through
    /// ProjectileTrailFrameKeys.
    /// </summary>
    public static IReadOnlyList<ProjectileTrailFrame> TrailFrames { get; } = [
        ProjectileTrailFrame.IceSparkleClustered,
        ProjectileTrailFrame.IceSparkleTwinkling,
        ProjectileTrailFrame.IceSparkleScattered,
        ProjectileTrailFrame.IceSparkleFading,
        ProjectileTrailFrame.WaveRing,
        ProjectileTrailFrame.WaveRingSpreading,
        ProjectileTrailFrame.WaveRingWide,
        ProjectileTrailFrame.WaveRingBreaking,
        ProjectileTrailFrame.MissileSmokePuff,
        ProjectileTrailFrame.MissileSmokeBillowing,
        ProjectileTrailFrame.MissileSmokeThinning,
        ProjectileTrailFrame.MissileSmokeFading,
    ];

    /// <summary>
    /// Has one entry for each of the sixteen combinations listed. ProjectileSheetFrames.For indexes
    /// this table directly with a shot's beams, so the sheet a gameplay shot draws in is whatever
    /// id sits against its combination here. Two combinations may point at the same sheet id.
    /// </summary>
    public static readonly IdentityTable<SamusBeamCombination, SpriteSheetId> Sheets =
        new(new Dictionary<SamusBeamCombination, SpriteSheetId>
        {
            [SamusBeamCombination.Power]               = SpriteSheetId.ProjectilesPower,
            [SamusBeamCombination.Wave]                = SpriteSheetId.ProjectilesWave,
            [SamusBeamCombination.Ice]                 = SpriteSheetId.ProjectilesIce,
            [SamusBeamCombination.IceWave]             = SpriteSheetId.ProjectilesIceWave,
            [SamusBeamCombination.Spazer]              = SpriteSheetId.ProjectilesSpazer,
            [SamusBeamCombination.SpazerWave]          = SpriteSheetId.ProjectilesSpazerWave,
            [SamusBeamCombination.SpazerIce]           = SpriteSheetId.ProjectilesSpazerIce,
            [SamusBeamCombination.SpazerIceWave]       = SpriteSheetId.ProjectilesSpazerIceWave,
            [SamusBeamCombination.Plasma]              = SpriteSheetId.ProjectilesPlasma,
            [SamusBeamCombination.PlasmaWave]          = SpriteSheetId.ProjectilesPlasmaWave,
            [SamusBeamCombination.PlasmaIce]           = SpriteSheetId.ProjectilesPlasmaIce,
            [SamusBeamCombination.PlasmaIceWave]       = SpriteSheetId.ProjectilesPlasmaIceWave,
            [SamusBeamCombination.SpazerPlasma]        = SpriteSheetId.ProjectilesPower,
            [SamusBeamCombination.SpazerPlasmaWave]    = SpriteSheetId.ProjectilesSpazerPlasmaWave,
            [SamusBeamCombination.SpazerPlasmaIce]     = SpriteSheetId.ProjectilesSpazerPlasmaIce,
            [SamusBeamCombination.SpazerPlasmaIceWave] = SpriteSheetId.ProjectilesIceWave,
        });
}
