namespace SuperMetroid.Core.Frontend.Menus;

/// <summary>The missile's picture names and the order the turn plays them, kept with
/// the menu so the missile's own file is only the animation rule. Each name is a
/// picture in the menu sprite sheet.</summary>
public static partial class MenuMissileAnimationDefinitions
{
    /// <summary>
    /// The order here is the order the missile plays its pictures, and MenuMissileFrames.Names
    /// lists them in the same order.
    /// </summary>
    internal static IReadOnlyList<MenuMissileFrame> Roll { get; } =
    [
        MenuMissileFrame.FinUp,
        MenuMissileFrame.FinsUpAndDown,
        MenuMissileFrame.FinDown,
        MenuMissileFrame.FinsFlat,
    ];

    /// <summary>
    /// Every frame in Roll needs an entry here, because looking a name up for a missing one throws.
    /// </summary>
    internal static IReadOnlyDictionary<MenuMissileFrame, string> FrameNames { get; } =
        new Dictionary<MenuMissileFrame, string>
        {
            [MenuMissileFrame.FinUp] = "Cursor.FinUp",
            [MenuMissileFrame.FinsUpAndDown] = "Cursor.FinsUpAndDown",
            [MenuMissileFrame.FinDown] = "Cursor.FinDown",
            [MenuMissileFrame.FinsFlat] = "Cursor.FinsFlat",
        };
}
