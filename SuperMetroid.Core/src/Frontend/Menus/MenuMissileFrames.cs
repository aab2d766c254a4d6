namespace SuperMetroid.Core.Frontend.Menus;

using System.Collections.ObjectModel;

/// <summary>The picture names the missile shows, in the order it plays them.</summary>
public static partial class MenuMissileFrames
{
    /// Every picture name the missile shows, in the order of its roll.
    public static IReadOnlyList<string> Names { get; } =
        new ReadOnlyCollection<string>(MenuMissileAnimationDefinitions.Roll
            .Select(Name).ToList());

    /// <summary>
    /// Throws KeyNotFoundException for a frame that has no entry in FrameNames.
    /// </summary>
    internal static string Name(MenuMissileFrame frame) => MenuMissileAnimationDefinitions.FrameNames[frame];
}
