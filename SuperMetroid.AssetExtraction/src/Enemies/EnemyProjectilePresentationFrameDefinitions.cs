/*
 * Holds fixed, ordered lists of enemy projectile presentation frame definitions. Each entry is
 * built by passing one snake_case name to the EnemyProjectilePresentationFrameDefinition
 * constructor, with the element type inferred from the list type. Each list is a separate get-only
 * static property whose collection expression runs once during type initialization, so every read
 * returns the same instance and the reference cannot be replaced later. No initializer reads
 * another list, so the order of the properties here does not change their contents. Within a list,
 * entries sharing a name prefix sit together, and an entry's index is set only by its position in
 * the source.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyProjectilePresentationFrameDefinitions
{
    /// <summary>
    /// Exposed as IReadOnlyList, so callers get indexed and counted access but no add or remove
    /// through that interface; inserting a name mid-list shifts the index of every later entry. The
    /// prefix groups run in this order: mother_brain_blue_ring, bomb_glow, rainbow_charge, drool,
    /// escape_door_debris, breath_large, escape_subtitle, all the dust_explosion names, and finally
    /// mother_brain_breath_small. The two breath groups are therefore far apart, each eight names
    /// long. Group boundaries often fall mid-line, so read by prefix rather than by line breaks.
    /// Plain dust_explosion_sparks entry k pairs with twisted entry k+6, sharing suffixes such as
    /// gathering or meeting.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> FirstProgramFrames { get; } = [
        new("mother_brain_blue_ring_forming"),
        new("mother_brain_blue_ring_opening"),
        new("mother_brain_blue_ring_spreading"),
        new("mother_brain_blue_ring_growing"),
        new("mother_brain_blue_ring_swelling"),
        new("mother_brain_blue_ring_full_size"),
        new("mother_brain_blue_ring_fireball_small"),
        new("mother_brain_blue_ring_fireball_large"),
        new("mother_brain_blue_ring_flaming_ring"),
        new("mother_brain_blue_ring_fireball_huge"),
        new("mother_brain_blue_ring_wide_ring"),
        new("mother_brain_blue_ring_wide_ring_fading"),
        new("mother_brain_bomb_glow_red"),
        new("mother_brain_bomb_glow_orange_right"),
        new("mother_brain_bomb_glow_yellow_right"),
        new("mother_brain_bomb_glow_yellow_top"),
        new("mother_brain_bomb_glow_orange_center"),
        new("mother_brain_bomb_glow_yellow_bottom"),
        new("mother_brain_bomb_glow_yellow_left"),
        new("mother_brain_bomb_glow_orange_left"),
        new("mother_brain_bomb_glow_red_dim"), new("mother_brain_rainbow_charge_sparks_spread"),
        new("mother_brain_rainbow_charge_sparks_closing"),
        new("mother_brain_rainbow_charge_streaks_closing"),
        new("mother_brain_rainbow_charge_streaks_near"),
        new("mother_brain_rainbow_charge_streaks_gathered"),
        new("mother_brain_rainbow_charge_streaks_and_fireballs"),
        new("mother_brain_drool_speck"),
        new("mother_brain_drool_bead"),
        new("mother_brain_drool_hanging"),
        new("mother_brain_drool_stretching"),
        new("mother_brain_drool_strand"),
        new("mother_brain_drool_drop"),
        new("mother_brain_drool_splash_rising"),
        new("mother_brain_drool_splash_scattered"),
        new("mother_brain_drool_splash_flat"),
        new("mother_brain_drool_splash_faint"), new("mother_brain_escape_door_debris_edge_turned_0"),
        new("mother_brain_escape_door_debris_face_turned_0"),
        new("mother_brain_escape_door_debris_edge_turned_90"),
        new("mother_brain_escape_door_debris_face_turned_90"),
        new("mother_brain_escape_door_debris_edge_turned_180"),
        new("mother_brain_escape_door_debris_face_turned_180"),
        new("mother_brain_escape_door_debris_edge_turned_270"),
        new("mother_brain_escape_door_debris_face_turned_270"), new("mother_brain_breath_large_puff"),
        new("mother_brain_breath_large_plume"),
        new("mother_brain_breath_large_plume_long"),
        new("mother_brain_breath_large_plume_full"),
        new("mother_brain_breath_large_dispersing"),
        new("mother_brain_breath_large_thinning"),
        new("mother_brain_breath_large_fading"),
        new("mother_brain_breath_large_faint"),
        new("mother_brain_escape_subtitle"), new("dust_explosion_sparks_gathering"),
        new("dust_explosion_sparks_drawing_in"),
        new("dust_explosion_sparks_closing_in"),
        new("dust_explosion_sparks_converging"),
        new("dust_explosion_sparks_nearing"),
        new("dust_explosion_sparks_meeting"),
        new("dust_explosion_sparks_twisted_gathering"),
        new("dust_explosion_sparks_twisted_drawing_in"),
        new("dust_explosion_sparks_twisted_closing_in"),
        new("dust_explosion_sparks_twisted_converging"),
        new("dust_explosion_sparks_twisted_nearing"),
        new("dust_explosion_sparks_twisted_meeting"),
        new("dust_explosion_spark"), new("dust_explosion_fireball_small"), new("dust_explosion_fireball_large"),
        new("dust_explosion_flaming_ring"), new("dust_explosion_starburst"), new("dust_explosion_embers"),
        new("dust_explosion_green_orb_small"), new("dust_explosion_green_orb"),
        new("dust_explosion_green_ring_cored"),
        new("dust_explosion_green_ring_thick"), new("dust_explosion_green_ring"), new("dust_explosion_flare_glint"),
        new("dust_explosion_flare_glow"), new("dust_explosion_flare_ball"), new("dust_explosion_flare_ring_cored"),
        new("dust_explosion_flare_ring"), new("dust_explosion_flare_ring_fading"),
        new("dust_explosion_puff"), new("dust_explosion_cloud"), new("dust_explosion_cloud_thinning"),
        new("dust_explosion_cloud_thin"), new("dust_explosion_cloud_faint"),
        new("dust_explosion_puff_small"), new("dust_explosion_puff_thin"),
        new("dust_explosion_puff_faint"),
        new("dust_explosion_smoke_puff_low"),
        new("dust_explosion_smoke_puff_rising"),
        new("dust_explosion_smoke_puff_scattering"),
        new("dust_explosion_smoke_puff_fading"),
        new("dust_explosion_fire_cloud"), new("dust_explosion_fire_cloud_spreading"),
        new("dust_explosion_fire_cloud_breaking"), new("dust_explosion_fire_cloud_embers"),
        new("dust_explosion_fireball_huge"), new("dust_explosion_wide_ring"),
        new("dust_explosion_wide_ring_fading"),
        new("dust_explosion_pebbles_bursting"),
        new("dust_explosion_pebbles_flying_out"),
        new("dust_explosion_pebbles_flying_apart"), new("dust_explosion_pebbles_climbing"),
        new("dust_explosion_pebbles_slowing"), new("dust_explosion_pebbles_peaking"),
        new("dust_explosion_pebbles_turning_over"),
        new("dust_explosion_pebbles_starting_down"),
        new("dust_explosion_pebbles_dropping"), new("dust_explosion_pebbles_falling"),
        new("dust_explosion_pebbles_turning_ashen"), new("dust_explosion_pebbles_tumbling"),
        new("dust_explosion_pebbles_plunging"), new("dust_explosion_pebbles_plummeting"),
        new("dust_explosion_pebbles_scattering"),
        new("dust_explosion_pebbles_falling_away"), new("dust_explosion_puff_up_left"),
        new("dust_explosion_puff_pair"), new("dust_explosion_puff_trio"),
        new("dust_explosion_clouds_dense"),
        new("dust_explosion_clouds_thinning"), new("dust_explosion_clouds_thin"),
        new("dust_explosion_clouds_faint"), new("dust_explosion_cloud_faint_right"),
        new("dust_explosion_bubble_small"), new("dust_explosion_bubbles"),
        new("dust_explosion_bubbles_rising"),
        new("dust_explosion_bubbles_spreading"), new("dust_explosion_bubbles_scattered"),
        new("dust_explosion_bubbles_sparse"), new("dust_explosion_bubbles_few"),
        new("dust_explosion_bubbles_last"), new("dust_explosion_speck"), new("mother_brain_breath_small_puff"),
        new("mother_brain_breath_small_puff_growing"), new("mother_brain_breath_small_cloud"),
        new("mother_brain_breath_small_cloud_long"),
        new("mother_brain_breath_small_dispersing"),
        new("mother_brain_breath_small_thinning"),
        new("mother_brain_breath_small_fading"),
        new("mother_brain_breath_small_faint")
    ];
    /// <summary>
    /// Covers prefixes from draygon_goop through yapping_maw, grouped by prefix. The
    /// draygon_wall_turret_sparks group repeats the dust_explosion_sparks suffixes in the same
    /// order: six plain, then six twisted. The botwoon_body names walk up_left, left, down_left,
    /// down, down_right, right, up_right and up, each with ripple_0, 90, 180 and 270. botwoon_tail
    /// starts at up instead, so body direction group k and tail entry k differ: for k = 0 the body
    /// is up_left but the tail is up. Each plain noob_tube_shard name is followed by its _mirrored
    /// twin, except noob_tube_shard_up, which stands alone and breaks even/odd pairing after it.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreGoldenTorizoAdditions { get; } = [
        new("draygon_goop_spiky"), new("draygon_goop_puffed"), new("draygon_goop_rounded"),
        new("draygon_goop_lopsided"), new("draygon_goop_curled"), new("draygon_goop_scattered"),
        new("draygon_wall_turret_sparks_gathering"), new("draygon_wall_turret_sparks_drawing_in"),
        new("draygon_wall_turret_sparks_closing_in"), new("draygon_wall_turret_sparks_converging"),
        new("draygon_wall_turret_sparks_nearing"), new("draygon_wall_turret_sparks_meeting"),
        new("draygon_wall_turret_sparks_twisted_gathering"),
        new("draygon_wall_turret_sparks_twisted_drawing_in"),
        new("draygon_wall_turret_sparks_twisted_closing_in"),
        new("draygon_wall_turret_sparks_twisted_converging"),
        new("draygon_wall_turret_sparks_twisted_nearing"),
        new("draygon_wall_turret_sparks_twisted_meeting"), new("draygon_wall_turret_glow_faint"),
        new("draygon_wall_turret_glow_dim"), new("draygon_wall_turret_glow_bright"),
        new("draygon_wall_turret_orb_forming"), new("draygon_wall_turret_orb_bright"),
        new("draygon_wall_turret_orb_flickering"), new("draygon_wall_turret_orb_dimmed"),
        new("crocomire_mouth_ball_small"), new("crocomire_mouth_ball_medium"),
        new("crocomire_mouth_ball_large"),
        new("crocomire_mouth_ball_largest"), new("crocomire_bridge_fragment"),
        new("crocomire_spike_wall_piece"), new("crocomire_shot_spark"),
        new("crocomire_shot_flare_ball"), new("crocomire_shot_flare_ring_cored"),
        new("crocomire_shot_flare_ring"),
        new("crocomire_shot_flare_ring_fading"), new("ridley_fireball_turned_0"),
        new("ridley_fireball_turned_90"), new("ridley_fireball_turned_180"), new("ridley_fireball_turned_270"),
        new("ridley_fireball_spark"), new("ridley_fireball_fire_cloud"),
        new("ridley_fireball_fire_cloud_spreading"), new("ridley_fireball_fire_cloud_breaking"),
        new("ridley_fireball_fire_cloud_embers"), new("phantoon_flame_ringed_eye"),
        new("phantoon_flame_bright_eye"),
        new("phantoon_flame_flickering"), new("phantoon_flame_splashed"), new("phantoon_flame_swelling"),
        new("phantoon_flame_leaning"), new("phantoon_flame_resting"),
        new("phantoon_flame_resting_swaying"),
        new("phantoon_flame_resting_low"), new("phantoon_flame_dying"), new("phantoon_flame_guttering"),
        new("phantoon_flame_wisps"), new("phantoon_flame_last_wisp"),
        new("phantoon_flame_kindling"),
        new("phantoon_flame_teardrop"), new("phantoon_flame_sputtering"), new("kraid_rock_large"),
        new("kraid_rock_small"), new("kraid_rock_spark"),
        new("kraid_rock_flare_ball"), new("kraid_rock_flare_ring_cored"),
        new("kraid_rock_flare_ring"), new("kraid_rock_flare_ring_fading"), new("fake_kraid_spit"),
        new("fake_kraid_spike_left"), new("fake_kraid_spike_right"), new("alcoon_fireball_turned_0"),
        new("alcoon_fireball_turned_90"), new("alcoon_fireball_turned_180"), new("alcoon_fireball_turned_270"),
        new("space_pirate_laser_flare_glint"), new("space_pirate_laser_flare_glow"),
        new("space_pirate_laser_flare_ball"), new("space_pirate_laser_emerging_bright"),
        new("space_pirate_laser_emerging_dim"), new("space_pirate_laser_extending_bright"),
        new("space_pirate_laser_extending_dim"), new("space_pirate_laser_lengthening_bright"),
        new("space_pirate_laser_lengthening_dim"), new("space_pirate_laser_full_length_bright"),
        new("space_pirate_laser_full_length_dim"), new("space_pirate_claw_left_turned_0"),
        new("space_pirate_claw_left_turned_45"), new("space_pirate_claw_left_turned_90"),
        new("space_pirate_claw_left_turned_135"), new("space_pirate_claw_left_turned_180"),
        new("space_pirate_claw_left_turned_225"), new("space_pirate_claw_left_turned_270"),
        new("space_pirate_claw_left_turned_315"), new("space_pirate_claw_right_turned_0"),
        new("space_pirate_claw_right_turned_45"), new("space_pirate_claw_right_turned_90"),
        new("space_pirate_claw_right_turned_135"), new("space_pirate_claw_right_turned_180"),
        new("space_pirate_claw_right_turned_225"), new("space_pirate_claw_right_turned_270"),
        new("space_pirate_claw_right_turned_315"), new("old_tourian_wall_explosion_spark"),
        new("old_tourian_wall_explosion_fireball_small"),
        new("old_tourian_wall_explosion_fireball_large"),
        new("old_tourian_wall_explosion_flaming_ring"),
        new("old_tourian_wall_explosion_starburst"), new("old_tourian_wall_explosion_embers"),
        new("eye_door_ball_ring_faint"), new("eye_door_ball_ring"), new("eye_door_ball_ring_cored"),
        new("eye_door_ball_whole"), new("eye_door_ball_fire_cloud"), new("eye_door_ball_fire_cloud_spreading"),
        new("eye_door_ball_fire_cloud_breaking"), new("eye_door_ball_fire_cloud_embers"), new("tourian_statue_splash_low"),
        new("tourian_statue_splash_rising"), new("tourian_statue_splash_scattering"),
        new("tourian_statue_splash_fading"),
        new("tourian_statue_eye_glow_ring_faint"), new("tourian_statue_eye_glow_ring"),
        new("tourian_statue_eye_glow_ring_crossed"), new("tourian_statue_eye_glow_streak"),
        new("tourian_statue_eye_glow_cross_ringed"),
        new("tourian_statue_eye_glow_sparkle"), new("tourian_statue_eye_glow_sparkle_small"),
        new("tourian_statue_eye_glow_streak_small"), new("tourian_statue_eye_glow_dot"),
        new("tourian_statue_particle_turned_0"), new("tourian_statue_particle_turned_90"),
        new("tourian_statue_particle_turned_180"),
        new("tourian_statue_particle_turned_270"), new("tourian_statue_tail_bright"),
        new("tourian_statue_tail_sparkles"),
        new("tourian_statue_tail_dim"), new("tourian_statue_tail_faint"),
        new("tourian_statue_soul_mouth_closed"), new("tourian_statue_soul_mouth_open"),
        new("tourian_statue_base_decoration"), new("tourian_statue_ridley"),
        new("tourian_statue_phantoon"),
        new("nuclear_waffle_fireball_swirl"), new("nuclear_waffle_fireball_blazing"),
        new("nuclear_waffle_fireball_mottled"), new("nuclear_waffle_fireball_swirl_turned"),
        new("nuclear_waffle_fireball_blazing_ringed"), new("nuclear_waffle_fireball_mottled_dense"),
        new("nuclear_waffle_fireball_mottled_turned"), new("nuclear_waffle_fireball_mottled_sparse"),
        new("kago_bug_crouched"), new("kago_bug_standing"), new("kago_bug_leaping"),
        new("kago_bug_spark"), new("kago_bug_flare_ball"), new("kago_bug_flare_ring_cored"),
        new("kago_bug_flare_ring"), new("kago_bug_flare_ring_fading"), new("noob_tube_crack_starting"),
        new("noob_tube_crack_spreading"), new("noob_tube_crack_widening"),
        new("noob_tube_crack_reaching"),
        new("noob_tube_crack_spanning"), new("noob_tube_crack_branching"),
        new("noob_tube_shards_bursting"),
        new("noob_tube_shards_flying_out"), new("noob_tube_shards_flying_apart"),
        new("noob_tube_shards_spreading"), new("noob_tube_shards_slowing"), new("noob_tube_shards_peaking"),
        new("noob_tube_shards_turning"), new("noob_tube_shards_coasting"),
        new("noob_tube_shards_tipping"), new("noob_tube_shards_at_widest"), new("noob_tube_shards_dipping"),
        new("noob_tube_shards_dropping"), new("noob_tube_shards_sinking"),
        new("noob_tube_shards_lowering"),
        new("noob_tube_shards_descending"), new("noob_tube_shards_falling"), new("noob_tube_shards_drifting"),
        new("noob_tube_shards_floating"), new("noob_tube_shards_wafting"),
        new("noob_tube_shards_gliding"), new("noob_tube_shards_sailing"), new("noob_tube_shards_fluttering"),
        new("noob_tube_shards_subsiding"), new("noob_tube_shards_slipping"),
        new("noob_tube_shards_sifting"), new("noob_tube_shards_settling"),
        new("noob_tube_shards_settling_lower"),
        new("noob_tube_shards_nearly_settled"), new("noob_tube_shards_coming_to_rest"),
        new("noob_tube_shards_landed"),
        new("noob_tube_shard_down_outward"), new("noob_tube_shard_down_outward_mirrored"),
        new("noob_tube_shard_up_outward"),
        new("noob_tube_shard_up_outward_mirrored"), new("noob_tube_shard_up_steep"),
        new("noob_tube_shard_up_steep_mirrored"),
        new("noob_tube_shard_up_diagonal_inner"), new("noob_tube_shard_up_diagonal_inner_mirrored"),
        new("noob_tube_shard_up_diagonal_outer"),
        new("noob_tube_shard_up_diagonal_outer_mirrored"),
        new("noob_tube_shard_down_diagonal"), new("noob_tube_shard_down_diagonal_mirrored"),
        new("noob_tube_shard_down_outer"), new("noob_tube_shard_down_outer_mirrored"), new("noob_tube_shard_outward"),
        new("noob_tube_shard_outward_mirrored"), new("noob_tube_shard_up"),
        new("noob_tube_shard_down_inner"), new("noob_tube_shard_down_inner_mirrored"),
        new("noob_tube_dust_trail_forming"), new("noob_tube_dust_trail_growing"),
        new("noob_tube_dust_trail_lengthening"), new("noob_tube_dust_trail_full_length"),
        new("noob_tube_dust_trail_thinning"), new("noob_tube_dust_trail_thin"),
        new("noob_tube_dust_trail_breaking"),
        new("noob_tube_dust_bubbles_forming"), new("noob_tube_dust_bubbles"), new("noob_tube_dust_bubbles_drifting"),
        new("noob_tube_dust_bubbles_sparse"), new("noob_tube_dust_bubbles_bursting"),
        new("noob_tube_dust_specks"),
        new("noob_tube_dust_specks_faint"), new("cacatac_spike_left_high"), new("cacatac_spike_up_left"),
        new("cacatac_spike_up"), new("cacatac_spike_up_right"), new("cacatac_spike_right_high"),
        new("cacatac_spike_left_low"), new("cacatac_spike_down_left"), new("cacatac_spike_down"),
        new("cacatac_spike_down_right"), new("cacatac_spike_right_low"), new("spore_spawn_spawner_closed"),
        new("spore_spawn_spawner_opening"), new("spore_spawn_spawner_open"), new("spore_spawn_spore_glowing"),
        new("spore_spawn_spore_dim"), new("spore_spawn_spore_sparkling"),
        new("spore_spawn_stalk"), new("spore_spawn_spore_burst_spark"),
        new("spore_spawn_spore_burst_fireball_small"), new("spore_spawn_spore_burst_fireball_large"),
        new("spore_spawn_spore_burst_flaming_ring"), new("spore_spawn_spore_burst_starburst"),
        new("spore_spawn_spore_burst_embers"), new("downward_gate_one_block_tall"),
        new("downward_gate_two_blocks_tall"), new("downward_gate_three_blocks_tall"),
        new("downward_gate_four_blocks_tall"), new("botwoon_body_up_left_ripple_0"),
        new("botwoon_body_up_left_ripple_90"), new("botwoon_body_up_left_ripple_180"),
        new("botwoon_body_up_left_ripple_270"), new("botwoon_body_left_ripple_0"),
        new("botwoon_body_left_ripple_90"), new("botwoon_body_left_ripple_180"),
        new("botwoon_body_left_ripple_270"), new("botwoon_body_down_left_ripple_0"),
        new("botwoon_body_down_left_ripple_90"), new("botwoon_body_down_left_ripple_180"),
        new("botwoon_body_down_left_ripple_270"), new("botwoon_body_down_ripple_0"),
        new("botwoon_body_down_ripple_90"),
        new("botwoon_body_down_ripple_180"), new("botwoon_body_down_ripple_270"),
        new("botwoon_body_down_right_ripple_0"), new("botwoon_body_down_right_ripple_90"),
        new("botwoon_body_down_right_ripple_180"), new("botwoon_body_down_right_ripple_270"),
        new("botwoon_body_right_ripple_0"),
        new("botwoon_body_right_ripple_90"), new("botwoon_body_right_ripple_180"),
        new("botwoon_body_right_ripple_270"), new("botwoon_body_up_right_ripple_0"),
        new("botwoon_body_up_right_ripple_90"), new("botwoon_body_up_right_ripple_180"),
        new("botwoon_body_up_right_ripple_270"), new("botwoon_body_up_ripple_0"),
        new("botwoon_body_up_ripple_90"), new("botwoon_body_up_ripple_180"),
        new("botwoon_body_up_ripple_270"),
        new("botwoon_tail_up"), new("botwoon_tail_up_left"), new("botwoon_tail_left"),
        new("botwoon_tail_down_left"),
        new("botwoon_tail_down"), new("botwoon_tail_down_right"), new("botwoon_tail_right"),
        new("botwoon_tail_up_right"),
        new("botwoon_spit_dim"), new("botwoon_spit_bright"), new("botwoon_spit_ringed"),
        new("botwoon_spit_ringed_bright"), new("botwoon_spit_dissolving"),
        new("yapping_maw_facing_down"), new("yapping_maw_facing_up")
    ];
    /// <summary>
    /// Holds only golden_torizo_super_missile and golden_torizo_eye_beam names; the
    /// golden_torizo_egg names sit in PreTorizoEffectsAdditions. The eight pointing names step an
    /// eighth of a turn at a time: down, down_right, right, up_right, up, up_left, left, down_left.
    /// Index 2 is therefore pointing_right and index 6 is pointing_left. The six missile explosion
    /// suffixes that follow, fireball_small through wide_ring_fading, match in order the tail of
    /// the mother_brain_blue_ring group. The eleven eye_beam suffixes, spark through
    /// flame_embers_above_dome, match the torizo_chozo_orb sequence in
    /// PreGenericEnemyDeathAdditions. Each prefix still gets its own entries, so nothing is shared.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreGoldenTorizoEggAdditions { get; } = [
        new("golden_torizo_super_missile_pointing_down"), new("golden_torizo_super_missile_pointing_down_right"),
        new("golden_torizo_super_missile_pointing_right"),
        new("golden_torizo_super_missile_pointing_up_right"),
        new("golden_torizo_super_missile_pointing_up"),
        new("golden_torizo_super_missile_pointing_up_left"), new("golden_torizo_super_missile_pointing_left"),
        new("golden_torizo_super_missile_pointing_down_left"),
        new("golden_torizo_super_missile_fireball_small"), new("golden_torizo_super_missile_fireball_large"),
        new("golden_torizo_super_missile_flaming_ring"), new("golden_torizo_super_missile_fireball_huge"),
        new("golden_torizo_super_missile_wide_ring"), new("golden_torizo_super_missile_wide_ring_fading"),
        new("golden_torizo_eye_beam_spark"), new("golden_torizo_eye_beam_flare_ball"),
        new("golden_torizo_eye_beam_flare_ring_cored"),
        new("golden_torizo_eye_beam_flare_ring"),
        new("golden_torizo_eye_beam_flare_ring_fading"), new("golden_torizo_eye_beam_flame_burst"),
        new("golden_torizo_eye_beam_flame_dome"),
        new("golden_torizo_eye_beam_flame_column_short"), new("golden_torizo_eye_beam_flame_column_tall"),
        new("golden_torizo_eye_beam_flame_burst_above_dome"),
        new("golden_torizo_eye_beam_flame_embers_above_dome")
    ];
    /// <summary>
    /// Holds the golden_torizo egg and hatchling names. Every group lists its left-facing run
    /// before its right-facing one. The egg names go whole, cracked, splitting, hatching, so
    /// indices 0 to 3 are left and 4 to 7 are right. Next come three left and three right hatchling
    /// poses (claws_raised, claws_lowered, hunched). Then five left and five right collapse names:
    /// crumbling, collapsing, slumped, remains, remains_flat. A left name and its right counterpart
    /// are thus a fixed distance apart within each group: 4 for eggs, 3 for poses and 5 for the
    /// collapse run. An insertion into one side breaks that spacing.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreTorizoEffectsAdditions { get; } = [
        new("golden_torizo_egg_whole_left"), new("golden_torizo_egg_cracked_left"),
        new("golden_torizo_egg_splitting_left"),
        new("golden_torizo_egg_hatching_left"), new("golden_torizo_egg_whole_right"),
        new("golden_torizo_egg_cracked_right"),
        new("golden_torizo_egg_splitting_right"), new("golden_torizo_egg_hatching_right"),
        new("golden_torizo_hatchling_left_claws_raised"),
        new("golden_torizo_hatchling_left_claws_lowered"), new("golden_torizo_hatchling_left_hunched"),
        new("golden_torizo_hatchling_right_claws_raised"),
        new("golden_torizo_hatchling_right_claws_lowered"), new("golden_torizo_hatchling_right_hunched"),
        new("golden_torizo_hatchling_left_crumbling"), new("golden_torizo_hatchling_left_collapsing"),
        new("golden_torizo_hatchling_left_slumped"),
        new("golden_torizo_hatchling_left_remains"), new("golden_torizo_hatchling_left_remains_flat"),
        new("golden_torizo_hatchling_right_crumbling"), new("golden_torizo_hatchling_right_collapsing"),
        new("golden_torizo_hatchling_right_slumped"),
        new("golden_torizo_hatchling_right_remains"), new("golden_torizo_hatchling_right_remains_flat")
    ];
    /// <summary>
    /// Holds torizo_ names in this order: an explosion run, drool, swipe, chozo_orb, sonic_boom and
    /// landing_dust. The explosion run is spark, then four flare names, then the fireball,
    /// flaming_ring, starburst and embers names, then four fire_cloud names. The sonic_boom shapes
    /// list left small, medium and large before the right ones, followed by the spark and flare
    /// names. The landing_dust names list four right puffs before four left puffs, each with the
    /// repeated word dust kept as written. The torizo_drool suffixes (drop, splash_rising,
    /// splash_spreading, splash_flat) differ from the mother_brain_drool ones, so suffixes do not
    /// line up across prefixes.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreGenericEnemyDeathAdditions { get; } = [
        new("torizo_explosion_spark"), new("torizo_explosion_flare_ball"),
        new("torizo_explosion_flare_ring_cored"),
        new("torizo_explosion_flare_ring"), new("torizo_explosion_flare_ring_fading"),
        new("torizo_explosion_fireball_small"), new("torizo_explosion_fireball_large"),
        new("torizo_explosion_flaming_ring"), new("torizo_explosion_starburst"), new("torizo_explosion_embers"),
        new("torizo_explosion_fire_cloud"), new("torizo_explosion_fire_cloud_spreading"),
        new("torizo_explosion_fire_cloud_breaking"),
        new("torizo_explosion_fire_cloud_embers"), new("torizo_drool_drop"),
        new("torizo_drool_splash_rising"),
        new("torizo_drool_splash_spreading"), new("torizo_drool_splash_flat"), new("torizo_swipe_spark"),
        new("torizo_swipe_flare_ball"), new("torizo_swipe_flare_ring_cored"),
        new("torizo_swipe_flare_ring"),
        new("torizo_swipe_flare_ring_fading"), new("torizo_chozo_orb_facing_left"),
        new("torizo_chozo_orb_facing_right"), new("torizo_chozo_orb_spark"), new("torizo_chozo_orb_flare_ball"),
        new("torizo_chozo_orb_flare_ring_cored"), new("torizo_chozo_orb_flare_ring"),
        new("torizo_chozo_orb_flare_ring_fading"), new("torizo_chozo_orb_flame_burst"),
        new("torizo_chozo_orb_flame_dome"),
        new("torizo_chozo_orb_flame_column_short"), new("torizo_chozo_orb_flame_column_tall"),
        new("torizo_chozo_orb_flame_burst_above_dome"), new("torizo_chozo_orb_flame_embers_above_dome"),
        new("torizo_sonic_boom_left_small"), new("torizo_sonic_boom_left_medium"), new("torizo_sonic_boom_left_large"),
        new("torizo_sonic_boom_right_small"), new("torizo_sonic_boom_right_medium"),
        new("torizo_sonic_boom_right_large"),
        new("torizo_sonic_boom_spark"), new("torizo_sonic_boom_flare_ball"),
        new("torizo_sonic_boom_flare_ring_cored"),
        new("torizo_sonic_boom_flare_ring"), new("torizo_sonic_boom_flare_ring_fading"),
        new("torizo_landing_dust_right_dust_puff"),
        new("torizo_landing_dust_right_dust_puff_small"),
        new("torizo_landing_dust_right_dust_puff_thin"), new("torizo_landing_dust_right_dust_puff_faint"),
        new("torizo_landing_dust_left_dust_puff"),
        new("torizo_landing_dust_left_dust_puff_small"), new("torizo_landing_dust_left_dust_puff_thin"),
        new("torizo_landing_dust_left_dust_puff_faint")
    ];
    /// <summary>
    /// Holds enemy_death and enemy_pickup names. It opens with the same six explosion suffixes as
    /// the golden_torizo_super_missile group, then spark, starburst and embers. The small energy
    /// pickups run dark, ringed, bright, but the big ones run bright, ringed, dark, so shade order
    /// reverses between sizes. Each missile and super_missile entry is followed by its _flashing
    /// variant. The power_bomb group goes bright, fading, dim, then flashing. Three _cluster names
    /// lead into the enemy_death_four_ run: fireballs first, then embers flying apart through
    /// dimming, then ash drifting through dispersing.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreEnvironmentAndAttackAdditions { get; } = [
        new("enemy_death_fireball_small"), new("enemy_death_fireball_large"), new("enemy_death_flaming_ring"),
        new("enemy_death_fireball_huge"), new("enemy_death_wide_ring"),
        new("enemy_death_wide_ring_fading"),
        new("enemy_death_spark"), new("enemy_death_starburst"), new("enemy_death_embers"),
        new("enemy_pickup_energy_small_dark"), new("enemy_pickup_energy_small_ringed"),
        new("enemy_pickup_energy_small_bright"),
        new("enemy_pickup_energy_scattered"), new("enemy_pickup_energy_big_bright"),
        new("enemy_pickup_energy_big_ringed"),
        new("enemy_pickup_energy_big_dark"), new("enemy_pickup_missile"),
        new("enemy_pickup_missile_flashing"),
        new("enemy_pickup_super_missile"), new("enemy_pickup_super_missile_flashing"),
        new("enemy_pickup_power_bomb_bright"),
        new("enemy_pickup_power_bomb_fading"), new("enemy_pickup_power_bomb_dim"),
        new("enemy_pickup_power_bomb_flashing"),
        new("enemy_death_fireball_cluster"), new("enemy_death_starburst_cluster"), new("enemy_death_embers_cluster"),
        new("enemy_death_four_fireballs_amid_embers"),
        new("enemy_death_four_fireballs_amid_ash"), new("enemy_death_four_embers_flying_apart"),
        new("enemy_death_four_embers_spreading"),
        new("enemy_death_four_embers_cooling"), new("enemy_death_four_embers_dimming"),
        new("enemy_death_four_ash_drifting"),
        new("enemy_death_four_ash_spreading"), new("enemy_death_four_ash_sinking"),
        new("enemy_death_four_ash_falling"),
        new("enemy_death_four_ash_settling"), new("enemy_death_four_ash_dispersing")
    ];
    /// <summary>
    /// Groups run ceres_falling_debris, gunship_dust, chozo_dust, dragon_fireball, eye_door_sweat,
    /// ki_hunter_acid_spit, powamp_spike, fune_namihe, magdollite, save_station and falling_spark.
    /// The gunship_dust inner and middle runs have eight names each, but the outer runs omit wisps
    /// and have seven. With right listed before left, each side spans 8 + 8 + 7 = 23 entries, so
    /// gunship_dust_left_inner_puff sits 23 places after gunship_dust_right_inner_puff. The
    /// ki_hunter splash names sit between the left and right spit runs of six. The dragon_fireball
    /// names cover rising or falling, left or right, and flaring or compact.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreMotherBrainAndStatueAdditions { get; } = [
        new("ceres_falling_debris_light"), new("ceres_falling_debris_dark"),
        new("gunship_dust_right_inner_puff"),
        new("gunship_dust_right_inner_billowing"), new("gunship_dust_right_inner_spreading"),
        new("gunship_dust_right_inner_drifting"),
        new("gunship_dust_right_inner_thinning"), new("gunship_dust_right_inner_fading"),
        new("gunship_dust_right_inner_wisps"),
        new("gunship_dust_right_inner_faint"), new("gunship_dust_right_middle_puff"),
        new("gunship_dust_right_middle_billowing"),
        new("gunship_dust_right_middle_spreading"), new("gunship_dust_right_middle_drifting"),
        new("gunship_dust_right_middle_thinning"),
        new("gunship_dust_right_middle_fading"), new("gunship_dust_right_middle_wisps"),
        new("gunship_dust_right_middle_faint"),
        new("gunship_dust_right_outer_puff"), new("gunship_dust_right_outer_billowing"),
        new("gunship_dust_right_outer_spreading"),
        new("gunship_dust_right_outer_drifting"), new("gunship_dust_right_outer_thinning"),
        new("gunship_dust_right_outer_fading"),
        new("gunship_dust_right_outer_faint"), new("gunship_dust_left_inner_puff"),
        new("gunship_dust_left_inner_billowing"),
        new("gunship_dust_left_inner_spreading"), new("gunship_dust_left_inner_drifting"),
        new("gunship_dust_left_inner_thinning"),
        new("gunship_dust_left_inner_fading"), new("gunship_dust_left_inner_wisps"),
        new("gunship_dust_left_inner_faint"),
        new("gunship_dust_left_middle_puff"), new("gunship_dust_left_middle_billowing"),
        new("gunship_dust_left_middle_spreading"),
        new("gunship_dust_left_middle_drifting"), new("gunship_dust_left_middle_thinning"),
        new("gunship_dust_left_middle_fading"),
        new("gunship_dust_left_middle_wisps"), new("gunship_dust_left_middle_faint"), new("gunship_dust_left_outer_puff"),
        new("gunship_dust_left_outer_billowing"), new("gunship_dust_left_outer_spreading"),
        new("gunship_dust_left_outer_drifting"),
        new("gunship_dust_left_outer_thinning"), new("gunship_dust_left_outer_fading"),
        new("gunship_dust_left_outer_faint"),
        new("chozo_dust_puff"), new("chozo_dust_puff_pair"), new("chozo_dust_puff_trio"), new("chozo_dust_clouds_dense"),
        new("dragon_fireball_rising_left_flaring"), new("dragon_fireball_rising_left_compact"),
        new("dragon_fireball_rising_right_flaring"),
        new("dragon_fireball_rising_right_compact"), new("dragon_fireball_falling_left_flaring"),
        new("dragon_fireball_falling_left_compact"),
        new("dragon_fireball_falling_right_flaring"), new("dragon_fireball_falling_right_compact"),
        new("eye_door_sweat_drop"),
        new("eye_door_sweat_smoke_puff_low"), new("eye_door_sweat_smoke_puff_rising"),
        new("eye_door_sweat_smoke_puff_scattering"),
        new("ki_hunter_acid_spit_left_droplet"), new("ki_hunter_acid_spit_left_streak"),
        new("ki_hunter_acid_spit_left_blob"),
        new("ki_hunter_acid_spit_left_blob_trailing"), new("ki_hunter_acid_spit_left_blob_spattering"),
        new("ki_hunter_acid_spit_left_ball"),
        new("ki_hunter_acid_spit_splash_mound"), new("ki_hunter_acid_spit_splash_spreading"),
        new("ki_hunter_acid_spit_splash_wide"),
        new("ki_hunter_acid_spit_splash_flat"), new("ki_hunter_acid_spit_splash_fading"),
        new("ki_hunter_acid_spit_right_droplet"),
        new("ki_hunter_acid_spit_right_streak"), new("ki_hunter_acid_spit_right_blob"),
        new("ki_hunter_acid_spit_right_blob_trailing"),
        new("ki_hunter_acid_spit_right_blob_spattering"), new("ki_hunter_acid_spit_right_ball"),
        new("powamp_spike_star"),
        new("powamp_spike_cluster"), new("powamp_spike_glow"), new("fune_namihe_fireball_left_trailing"),
        new("fune_namihe_fireball_left_round"), new("fune_namihe_fireball_left_dissolving"),
        new("fune_namihe_fireball_right_trailing"),
        new("fune_namihe_fireball_right_round"), new("fune_namihe_fireball_right_dissolving"),
        new("magdollite_lava_left"),
        new("magdollite_lava_right"), new("save_station_electricity_band"), new("falling_spark_upright"),
        new("falling_spark_diagonal"), new("falling_spark_upright_small")
    ];
    /// <summary>
    /// Holds bomb_torizo_statue rubble, then mother_brain turret, hand beam, top tube and glass
    /// names. The turret and turret_bullet facing names use the same order (left, down_left, down,
    /// down_right, right, up_right, up, up_left), so index k of each names the same direction:
    /// index 2 is facing_down in both. The glass shard run covers eight directions, from up
    /// clockwise to up_left, each with turned_0 to turned_315 in steps of 45. That makes 8 × 8 = 64
    /// names. Within the run, down_right turned_90 is at offset 3 × 8 + 2 = 26. Four glass sparkle
    /// names close the list.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreWorkRobotAdditions { get; } = [
        new("bomb_torizo_statue_moss_clump"),
        new("bomb_torizo_statue_rubble_lit_right"), new("bomb_torizo_statue_rubble_lit_center"),
        new("bomb_torizo_statue_rubble_lit_spot"),
        new("bomb_torizo_statue_rubble_mossy_top"), new("bomb_torizo_statue_rubble_moss_speck"),
        new("bomb_torizo_statue_rubble_lit_base"),
        new("bomb_torizo_statue_slab"), new("mother_brain_turret_facing_left"),
        new("mother_brain_turret_facing_down_left"),
        new("mother_brain_turret_facing_down"), new("mother_brain_turret_facing_down_right"),
        new("mother_brain_turret_facing_right"),
        new("mother_brain_turret_facing_up_right"), new("mother_brain_turret_facing_up"),
        new("mother_brain_turret_facing_up_left"),
        new("mother_brain_turret_bullet_facing_left"), new("mother_brain_turret_bullet_facing_down_left"),
        new("mother_brain_turret_bullet_facing_down"),
        new("mother_brain_turret_bullet_facing_down_right"), new("mother_brain_turret_bullet_facing_right"),
        new("mother_brain_turret_bullet_facing_up_right"),
        new("mother_brain_turret_bullet_facing_up"), new("mother_brain_turret_bullet_facing_up_left"),
        new("mother_brain_turret_bullet_fire_cloud"),
        new("mother_brain_turret_bullet_fire_cloud_spreading"),
        new("mother_brain_turret_bullet_fire_cloud_breaking"),
        new("mother_brain_turret_bullet_fire_cloud_embers"), new("mother_brain_turret_bullet_speck"),
        new("mother_brain_hand_beam_orb_small"),
        new("mother_brain_hand_beam_orb_red"), new("mother_brain_hand_beam_orb_red_yellow_core"),
        new("mother_brain_hand_beam_orb_orange"),
        new("mother_brain_hand_beam_orb_white_core"), new("mother_brain_hand_beam_orb_yellow"),
        new("mother_brain_hand_beam_orb_white"),
        new("mother_brain_top_tube_top_right"), new("mother_brain_top_tube_top_left"),
        new("mother_brain_top_tube_top_middle_left"),
        new("mother_brain_top_tube_top_middle_right"), new("mother_brain_glass_shard_up_turned_0"),
        new("mother_brain_glass_shard_up_turned_45"),
        new("mother_brain_glass_shard_up_turned_90"), new("mother_brain_glass_shard_up_turned_135"),
        new("mother_brain_glass_shard_up_turned_180"), new("mother_brain_glass_shard_up_turned_225"),
        new("mother_brain_glass_shard_up_turned_270"),
        new("mother_brain_glass_shard_up_turned_315"), new("mother_brain_glass_shard_up_right_turned_0"),
        new("mother_brain_glass_shard_up_right_turned_45"),
        new("mother_brain_glass_shard_up_right_turned_90"),
        new("mother_brain_glass_shard_up_right_turned_135"),
        new("mother_brain_glass_shard_up_right_turned_180"),
        new("mother_brain_glass_shard_up_right_turned_225"),
        new("mother_brain_glass_shard_up_right_turned_270"),
        new("mother_brain_glass_shard_up_right_turned_315"), new("mother_brain_glass_shard_right_turned_0"),
        new("mother_brain_glass_shard_right_turned_45"),
        new("mother_brain_glass_shard_right_turned_90"),
        new("mother_brain_glass_shard_right_turned_135"),
        new("mother_brain_glass_shard_right_turned_180"),
        new("mother_brain_glass_shard_right_turned_225"),
        new("mother_brain_glass_shard_right_turned_270"),
        new("mother_brain_glass_shard_right_turned_315"), new("mother_brain_glass_shard_down_right_turned_0"),
        new("mother_brain_glass_shard_down_right_turned_45"),
        new("mother_brain_glass_shard_down_right_turned_90"),
        new("mother_brain_glass_shard_down_right_turned_135"),
        new("mother_brain_glass_shard_down_right_turned_180"),
        new("mother_brain_glass_shard_down_right_turned_225"),
        new("mother_brain_glass_shard_down_right_turned_270"),
        new("mother_brain_glass_shard_down_right_turned_315"), new("mother_brain_glass_shard_down_turned_0"),
        new("mother_brain_glass_shard_down_turned_45"),
        new("mother_brain_glass_shard_down_turned_90"), new("mother_brain_glass_shard_down_turned_135"),
        new("mother_brain_glass_shard_down_turned_180"),
        new("mother_brain_glass_shard_down_turned_225"), new("mother_brain_glass_shard_down_turned_270"),
        new("mother_brain_glass_shard_down_turned_315"),
        new("mother_brain_glass_shard_down_left_turned_0"), new("mother_brain_glass_shard_down_left_turned_45"),
        new("mother_brain_glass_shard_down_left_turned_90"),
        new("mother_brain_glass_shard_down_left_turned_135"),
        new("mother_brain_glass_shard_down_left_turned_180"),
        new("mother_brain_glass_shard_down_left_turned_225"),
        new("mother_brain_glass_shard_down_left_turned_270"),
        new("mother_brain_glass_shard_down_left_turned_315"), new("mother_brain_glass_shard_left_turned_0"),
        new("mother_brain_glass_shard_left_turned_45"),
        new("mother_brain_glass_shard_left_turned_90"), new("mother_brain_glass_shard_left_turned_135"),
        new("mother_brain_glass_shard_left_turned_180"),
        new("mother_brain_glass_shard_left_turned_225"), new("mother_brain_glass_shard_left_turned_270"),
        new("mother_brain_glass_shard_left_turned_315"),
        new("mother_brain_glass_shard_up_left_turned_0"), new("mother_brain_glass_shard_up_left_turned_45"),
        new("mother_brain_glass_shard_up_left_turned_90"),
        new("mother_brain_glass_shard_up_left_turned_135"),
        new("mother_brain_glass_shard_up_left_turned_180"),
        new("mother_brain_glass_shard_up_left_turned_225"),
        new("mother_brain_glass_shard_up_left_turned_270"),
        new("mother_brain_glass_shard_up_left_turned_315"), new("mother_brain_glass_sparkle_cross"),
        new("mother_brain_glass_sparkle_cross_small"),
        new("mother_brain_glass_sparkle_diagonal"), new("mother_brain_glass_sparkle_diagonal_faint")
    ];
    /// <summary>
    /// Holds the six work_robot_laser_flare names: glint, glow, ball, ring_cored, ring and
    /// ring_fading. This is the same suffix order used by the dust_explosion_flare group. The
    /// space_pirate_laser_flare group has only the first three of them.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PrePolypRockAdditions { get; } = [
        new("work_robot_laser_flare_glint"), new("work_robot_laser_flare_glow"), new("work_robot_laser_flare_ball"),
        new("work_robot_laser_flare_ring_cored"), new("work_robot_laser_flare_ring"),
        new("work_robot_laser_flare_ring_fading")
    ];
    /// <summary>
    /// Holds a single entry, so Count is 1 and polyp_rock sits at index 0.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> PreKagoBugWaitingAdditions { get; } = [
        new("polyp_rock")
    ];
    /// <summary>
    /// Holds only kago_bug_curled_up. The other kago_bug names (crouched, standing, leaping and the
    /// spark and flare names) sit in PreGoldenTorizoAdditions, so gathering every kago_bug name
    /// means reading both lists.
    /// </summary>
    internal static IReadOnlyList<EnemyProjectilePresentationFrameDefinition> CurrentAdditions { get; } = [
        new("kago_bug_curled_up")
    ];
}
