using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>
/// Fixed extraction table. It lists each effect's record runs in order, plus the effects that
/// borrow another effect's records instead of owning runs.
/// </summary>
internal static partial class ColourEffectRecordOrder
{
    /// <summary>
    /// Entries follow table order, not grouping or sorting, so moving or removing one changes which
    /// records every later entry describes. An effect may own several consecutive runs, and each
    /// starts where the previous ended: its offset is the previous offset plus the previous
    /// terminator. For cg_MenuHighlightCycle that gives 0, then 0+1=1, then 1+8=9; for
    /// cg_light_of_HUD it gives 0, 2, 4, 6. Every other effect has a single run at offset 0.
    /// Because effects repeat, this is a list rather than a map keyed by effect. The two cinematic
    /// glow effects have write layouts that match their colours per frame (three and one), so the
    /// two must change together.
    /// </summary>
    internal static IReadOnlyList<ColourEffectRecordRun> Runs { get; } =
    [
        new ColourEffectRecordRun(ColourEffectId.cg_HaveBeamCrystalFlash, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_HaveMissileDisplayNumbersTickDown, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_HaveNoMissileDisplayNumbersTickDown, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.cg_GotoMainOAMItemPaletteFix, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_GotoMainOAMItemSweepbarDisplay, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_CreditsCycle, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_auto_preset_transition_water, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_auto_restore_preset_water, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.OldMotherBrainFightBackgroundLights, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.GunshipGlow, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_pausedwater, FirstFrame: 0, FrameCount: 7, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_Purple, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_PurpleWithMask, FirstFrame: 0, FrameCount: 45, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_glow, FirstFrame: 0, FrameCount: 15, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_flash_super_missile, FirstFrame: 0, FrameCount: 6, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_shrinking_circle_palette_hook, FirstFrame: 0, FrameCount: 10, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_toggle_lava, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_toggle_acid, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_hazard_special_pal7_DEADD6, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_disable_glow, FirstFrame: 0, FrameCount: 10, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, FirstFrame: 2, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, FirstFrame: 4, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, FirstFrame: 6, FrameCount: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, FirstFrame: 2, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, FirstFrame: 4, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, FirstFrame: 6, FrameCount: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, FirstFrame: 0, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, FirstFrame: 2, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, FirstFrame: 4, FrameCount: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, FirstFrame: 6, FrameCount: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_space_color, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_unaffected_by_effects2_reset, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_unaffected_by_effects4_4JE2off_JE0off_DE64, FirstFrame: 0, FrameCount: 6, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_unaffected_by_effects5_4JE2on_4JE0off_DE64, FirstFrame: 0, FrameCount: 6, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_HighlightFirstMenuItem, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_HighlightFirstWeapon, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_NoMenuItemHighlighted, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_1JE91off_1JE8off_C57B, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_MenuHighlightCycle, FirstFrame: 0, FrameCount: 1, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_MenuHighlightCycle, FirstFrame: 1, FrameCount: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_MenuHighlightCycle, FirstFrame: 9, FrameCount: 4, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_10Effects1_GreyNumbers3_UseGreyCanons3and5and7and1E7, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_10Effects2_YellowPBs3_UseGreyCanons3and5and7and1E7, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_10Effects3_WhiteNumbers3_UseGreyCanons3and5and7and1E7, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.c_CGT2ea, FirstFrame: 0, FrameCount: 10, PaletteFxRecordDefinitions.Writes3Skips9Writes1),
        new ColourEffectRecordRun(ColourEffectId.c_CGT79, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips4Writes2),
        new ColourEffectRecordRun(ColourEffectId.c_CGT1a, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.c_CGT1b, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.c_CGT1c, FirstFrame: 0, FrameCount: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_eventConsequenceHook_8017, FirstFrame: 0, FrameCount: 4, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.c_CGT83, FirstFrame: 0, FrameCount: 4, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.cg_cut_scene_bg_15, FirstFrame: 0, FrameCount: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.renamsdcg_ceres_elevator_star, FirstFrame: 0, FrameCount: 11, PaletteFxRecordDefinitions.Writes1Skips3Writes7),
        new ColourEffectRecordRun(ColourEffectId.cg_GetToRedBrinstar_star6448, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes6),
        new ColourEffectRecordRun(ColourEffectId.cg_elevatorA_Overworld_to_TourianMarker, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.cg_elevatorB_Overworld_to_NorfairA_marker, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes6Skips4Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_elevatorC_to_MaridiaTube_twoStepUnlock, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes3Skips4Writes4Skips2Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_restore_BG5, FirstFrame: 0, FrameCount: 15, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.c_CGT97, FirstFrame: 0, FrameCount: 15, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_wreck_ship_item_color_1, FirstFrame: 0, FrameCount: 14, PaletteFxRecordDefinitions.Writes7),
        new ColourEffectRecordRun(ColourEffectId.cg_wreck_ship_item_color_2, FirstFrame: 0, FrameCount: 11, PaletteFxRecordDefinitions.Writes11),
        new ColourEffectRecordRun(ColourEffectId.cg_wreck_ship_7CC9_item_cleared_restore, FirstFrame: 0, FrameCount: 11, PaletteFxRecordDefinitions.Writes5),
    ];

    /// <summary>
    /// Maps an effect that has no runs of its own to the effect whose records it shows. No key
    /// appears in Runs, every target does, and no target is itself a key, so the mapping is only
    /// one level deep. Several keys can share a target, as the three event hooks mapped to
    /// cg_unaffected_by_effects2_reset do. The indexer initializer overwrites rather than throws on
    /// a repeated key, so a duplicate entry would silently replace the earlier one.
    /// </summary>
    internal static IReadOnlyDictionary<ColourEffectId, ColourEffectId> ShowsRecordsOf { get; } =
        new Dictionary<ColourEffectId, ColourEffectId>
        {
            [ColourEffectId.c_CGT3e] = ColourEffectId.cg_CreditsCycle,
            [ColourEffectId.cg_eventConsequenceHook_98C7] = ColourEffectId.cg_unaffected_by_effects2_reset,
            [ColourEffectId.cg_eventConsequenceHook_9C15] = ColourEffectId.cg_unaffected_by_effects2_reset,
            [ColourEffectId.cg_eventConsequenceHook_9C16] = ColourEffectId.cg_unaffected_by_effects2_reset,
            [ColourEffectId.cg_elevatorC_to_MaridiaTube_readyAndEnteringDoor] = ColourEffectId.cg_elevatorB_Overworld_to_NorfairA_marker,
            [ColourEffectId.renamgts449d9_FightKiddosToChainMacsActive] = ColourEffectId.cg_glow,
        };
}
