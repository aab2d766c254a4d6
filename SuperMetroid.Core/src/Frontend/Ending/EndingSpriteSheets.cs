/*
 * Resolves an ending sprite family to the sprite sheet that holds its art and to the matching
 * cinematic family. Every family except EndingReward maps to a fixed sheet. EndingReward's sheet
 * is read from the reward's own definition.
 */
using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Sprite-family sheets used by the ending illustration roles.
/// </summary>
internal static partial class EndingSpriteSheets
{
    /// <summary>
    /// Named aliases for the three fixed sheets that FamilySheets also returns.
    /// </summary>
    internal const SpriteSheetId Clouds = SpriteSheetId.EndingCloudSprites;
    internal const SpriteSheetId Explosion = SpriteSheetId.EndingExplosionSprites;
    internal const SpriteSheetId FallingSamusAndLogo = SpriteSheetId.EndingShootingSprites;

    /// <summary>
    /// Gives reward art a sheet that depends on the reward, so different rewards can draw from
    /// different sheets.
    /// </summary>
    internal static SpriteSheetId Reward(EndingReward reward) =>
        EndingRewardDefinitions.Rewards[reward].Sheet;

    /// <summary>
    /// The reward argument matters only for EndingReward. For example, Of(EndingCompletionText, r)
    /// returns EndingExplosionSprites for any r.
    /// </summary>
    internal static SpriteSheetId Of(EndingSpriteFamily family, EndingReward reward) =>
        FamilySheets[family](reward);

    /// <summary>
    /// Completion text and animal escape share the explosion sheet. EndingLogo uses the shooting
    /// sheet, the same one aliased as FallingSamusAndLogo.
    /// </summary>
    private static IdentityTable<EndingSpriteFamily, Func<EndingReward, SpriteSheetId>> FamilySheets { get; } = new(
        new System.Collections.Generic.Dictionary<EndingSpriteFamily, Func<EndingReward, SpriteSheetId>>
        {
            [EndingSpriteFamily.EndingCloud] = _ => SpriteSheetId.EndingCloudSprites,
            [EndingSpriteFamily.EndingExplosion] = _ => SpriteSheetId.EndingExplosionSprites,
            [EndingSpriteFamily.EndingCompletionText] = _ => SpriteSheetId.EndingExplosionSprites,
            [EndingSpriteFamily.EndingReward] = Reward,
            [EndingSpriteFamily.EndingAnimalEscape] = _ => SpriteSheetId.EndingExplosionSprites,
            [EndingSpriteFamily.EndingLogo] = _ => SpriteSheetId.EndingShootingSprites,
        });

    internal static CinematicSpriteFamily Cinematic(EndingSpriteFamily family) =>
        CinematicFamilies[family];

    /// <summary>
    /// Maps each ending family to the cinematic family of the same name.
    /// </summary>
    private static IdentityTable<EndingSpriteFamily, CinematicSpriteFamily> CinematicFamilies { get; } = new(
        new System.Collections.Generic.Dictionary<EndingSpriteFamily, CinematicSpriteFamily>
        {
            [EndingSpriteFamily.EndingCloud] = CinematicSpriteFamily.EndingCloud,
            [EndingSpriteFamily.EndingExplosion] = CinematicSpriteFamily.EndingExplosion,
            [EndingSpriteFamily.EndingCompletionText] = CinematicSpriteFamily.EndingCompletionText,
            [EndingSpriteFamily.EndingReward] = CinematicSpriteFamily.EndingReward,
            [EndingSpriteFamily.EndingAnimalEscape] = CinematicSpriteFamily.EndingAnimalEscape,
            [EndingSpriteFamily.EndingLogo] = CinematicSpriteFamily.EndingLogo,
        });
}
