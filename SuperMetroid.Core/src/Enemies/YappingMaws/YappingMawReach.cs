/*
 * Bundles the body segment, root actor kind, bite segment and three cooldown segments a Yapping
 * Maw uses for an upward or downward attack, with one preset per direction, and picks which
 * cooldown segment follows a given aim.
 */
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

internal sealed partial record YappingMawReach(
    YappingMawBodyProjectileSegment Body,
    RoomEffectActorKind Root,
    YappingMawSegment Bite,
    YappingMawSegment RightCooldown,
    YappingMawSegment LeftCooldown,
    YappingMawSegment StraightCooldown)
{
    /// <summary>
    /// Up and Down mirror each other, swapping every facing; Up maps a right aim to
    /// CooldownUpRight.
    /// </summary>
    internal static YappingMawReach Up { get; } = new(
        YappingMawBodyProjectileSegment.FacingUp,
        RoomEffectActorKind.YappingMawBaseFacingUp,
        YappingMawSegment.AttackingUp,
        YappingMawSegment.CooldownUpRight,
        YappingMawSegment.CooldownUpLeft,
        YappingMawSegment.CooldownUp);
    internal static YappingMawReach Down { get; } = new(
        YappingMawBodyProjectileSegment.FacingDown,
        RoomEffectActorKind.YappingMawBaseFacingDown,
        YappingMawSegment.AttackingDown,
        YappingMawSegment.CooldownDownRight,
        YappingMawSegment.CooldownDownLeft,
        YappingMawSegment.CooldownDown);

    /// <summary>
    /// Any value other than Down, including unnamed enum values, selects Up.
    /// </summary>
    internal static YappingMawReach Of(VerticalDirection attack) =>
        attack == VerticalDirection.Down ? Down : Up;

    /// <summary>
    /// Only Right and Left get side-specific cooldowns; the six vertical and diagonal aims share
    /// StraightCooldown, and unnamed values throw.
    /// </summary>
    internal YappingMawSegment CooldownAfter(YappingMawAim aim) =>
        aim switch
        {
            YappingMawAim.Right => RightCooldown,
            YappingMawAim.Left => LeftCooldown,

            YappingMawAim.Up or YappingMawAim.UpRight or YappingMawAim.DownRight or
            YappingMawAim.Down or YappingMawAim.DownLeft or YappingMawAim.UpLeft
                => StraightCooldown,

            _ => throw new InvalidOperationException($"Yapping Maw aim {aim} is not an aim.")
        };
}
