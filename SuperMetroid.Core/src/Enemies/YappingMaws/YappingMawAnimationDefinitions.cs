namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>
/// The yapping maw's attack animations, by aim.
/// </summary>
internal static partial class YappingMawAnimationDefinitions
{
    /// <summary>
    /// The attack segment played for each aim.
    /// </summary>
    internal static readonly IdentityTable<YappingMawAim, YappingMawSegment> Attacks = new IdentityTable<YappingMawAim, YappingMawSegment>(
        new Dictionary<YappingMawAim, YappingMawSegment>
        {
            [YappingMawAim.Up] = YappingMawSegment.AttackingUp,
            [YappingMawAim.UpRight] = YappingMawSegment.AttackingUpRight,
            [YappingMawAim.Right] = YappingMawSegment.AttackingRight,
            [YappingMawAim.DownRight] = YappingMawSegment.AttackingDownRight,
            [YappingMawAim.Down] = YappingMawSegment.AttackingDown,
            [YappingMawAim.DownLeft] = YappingMawSegment.AttackingDownLeft,
            [YappingMawAim.Left] = YappingMawSegment.AttackingLeft,
            [YappingMawAim.UpLeft] = YappingMawSegment.AttackingUpLeft,
        });

    /// <summary>
    /// The eight aims, clockwise from up.
    /// </summary>
    internal static readonly IdentitySequence<YappingMawAim> Aims = new(new[]
    {
        YappingMawAim.Up, YappingMawAim.UpRight, YappingMawAim.Right, YappingMawAim.DownRight,
        YappingMawAim.Down, YappingMawAim.DownLeft, YappingMawAim.Left, YappingMawAim.UpLeft,
    });
}
