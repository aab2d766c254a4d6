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
        new ColourEffectRecordRun(ColourEffectId.cg_HaveBeamCrystalFlash, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_HaveMissileDisplayNumbersTickDown, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_HaveNoMissileDisplayNumbersTickDown, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.cg_GotoMainOAMItemPaletteFix, SourceOffset: 0, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_GotoMainOAMItemSweepbarDisplay, SourceOffset: 0, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_CreditsCycle, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_auto_preset_transition_water, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_auto_restore_preset_water, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.OldMotherBrainFightBackgroundLights, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.GunshipGlow, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_pausedwater, SourceOffset: 0, SourceTerminator: 7, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_Purple, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_PurpleWithMask, SourceOffset: 0, SourceTerminator: 45, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_glow, SourceOffset: 0, SourceTerminator: 15, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_flash_super_missile, SourceOffset: 0, SourceTerminator: 6, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_shrinking_circle_palette_hook, SourceOffset: 0, SourceTerminator: 10, PaletteFxRecordDefinitions.Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_toggle_lava, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_toggle_acid, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_hazard_special_pal7_DEADD6, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_disable_glow, SourceOffset: 0, SourceTerminator: 10, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, SourceOffset: 0, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, SourceOffset: 2, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, SourceOffset: 4, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_light_of_HUD, SourceOffset: 6, SourceTerminator: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, SourceOffset: 0, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, SourceOffset: 2, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, SourceOffset: 4, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23D, SourceOffset: 6, SourceTerminator: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, SourceOffset: 0, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, SourceOffset: 2, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, SourceOffset: 4, SourceTerminator: 2, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_from_const_C23F, SourceOffset: 6, SourceTerminator: 3, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_HUD_space_color, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes16),
        new ColourEffectRecordRun(ColourEffectId.cg_unaffected_by_effects2_reset, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_unaffected_by_effects4_4JE2off_JE0off_DE64, SourceOffset: 0, SourceTerminator: 6, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_unaffected_by_effects5_4JE2on_4JE0off_DE64, SourceOffset: 0, SourceTerminator: 6, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_HighlightFirstMenuItem, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_HighlightFirstWeapon, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_NoMenuItemHighlighted, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes15),
        new ColourEffectRecordRun(ColourEffectId.cg_1JE91off_1JE8off_C57B, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_MenuHighlightCycle, SourceOffset: 0, SourceTerminator: 1, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_MenuHighlightCycle, SourceOffset: 1, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_MenuHighlightCycle, SourceOffset: 9, SourceTerminator: 4, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.cg_10Effects1_GreyNumbers3_UseGreyCanons3and5and7and1E7, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_10Effects2_YellowPBs3_UseGreyCanons3and5and7and1E7, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_10Effects3_WhiteNumbers3_UseGreyCanons3and5and7and1E7, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.c_CGT2ea, SourceOffset: 0, SourceTerminator: 10, PaletteFxRecordDefinitions.Writes3Skips9Writes1),
        new ColourEffectRecordRun(ColourEffectId.c_CGT79, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes3Skips4Writes2),
        new ColourEffectRecordRun(ColourEffectId.c_CGT1a, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.c_CGT1b, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.c_CGT1c, SourceOffset: 0, SourceTerminator: 16, PaletteFxRecordDefinitions.Writes3Skips8Writes2),
        new ColourEffectRecordRun(ColourEffectId.cg_eventConsequenceHook_8017, SourceOffset: 0, SourceTerminator: 4, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.c_CGT83, SourceOffset: 0, SourceTerminator: 4, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.cg_cut_scene_bg_15, SourceOffset: 0, SourceTerminator: 8, PaletteFxRecordDefinitions.Writes8),
        new ColourEffectRecordRun(ColourEffectId.renamsdcg_ceres_elevator_star, SourceOffset: 0, SourceTerminator: 11, PaletteFxRecordDefinitions.Writes1Skips3Writes7),
        new ColourEffectRecordRun(ColourEffectId.cg_GetToRedBrinstar_star6448, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes6),
        new ColourEffectRecordRun(ColourEffectId.cg_elevatorA_Overworld_to_TourianMarker, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes4),
        new ColourEffectRecordRun(ColourEffectId.cg_elevatorB_Overworld_to_NorfairA_marker, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes6Skips4Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_elevatorC_to_MaridiaTube_twoStepUnlock, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes3Skips4Writes4Skips2Writes1),
        new ColourEffectRecordRun(ColourEffectId.cg_restore_BG5, SourceOffset: 0, SourceTerminator: 15, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.c_CGT97, SourceOffset: 0, SourceTerminator: 15, PaletteFxRecordDefinitions.Writes3),
        new ColourEffectRecordRun(ColourEffectId.cg_wreck_ship_item_color_1, SourceOffset: 0, SourceTerminator: 14, PaletteFxRecordDefinitions.Writes7),
        new ColourEffectRecordRun(ColourEffectId.cg_wreck_ship_item_color_2, SourceOffset: 0, SourceTerminator: 11, PaletteFxRecordDefinitions.Writes11),
        new ColourEffectRecordRun(ColourEffectId.cg_wreck_ship_7CC9_item_cleared_restore, SourceOffset: 0, SourceTerminator: 11, PaletteFxRecordDefinitions.Writes5),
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
