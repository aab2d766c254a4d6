namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Bomb Torizo's hand crumble: two shake cues with the hand intact, then its
/// fragments disappear one at a time — top-middle, top-right, middle-left,
/// centre, middle-right, bottom-left, bottom-middle and finally bottom-right,
/// when the hand image is cleared.
/// </summary>
internal static partial class BombTorizoHandCrumbleDefinitions
{
    /// <summary>The hand image shown while resting.</summary>
    internal const BombTorizoHandDraw RestingImage = BombTorizoHandDraw.Intact;

    /// <summary>The first shake cue lasts $0078 updates.</summary>
    internal const int CrumbleDelay = 120;

    /// <summary>
    /// Steps play in list order and add up to 340 updates. Only the two shake cues have no
    /// fragment. Fragment delays shrink by one from 15 to 10, so the crumble speeds up. The last
    /// step swaps to the cleared image for a single update. Changing CrumbleDelay lengthens only
    /// the first cue.
    /// </summary>
    internal static IReadOnlyList<BombTorizoHandCrumbleStep> Crumble { get; } =
    [
        new(BombTorizoHandDraw.Intact, CrumbleDelay, null),
        new(BombTorizoHandDraw.Intact, 96, null),
        new(BombTorizoHandDraw.Intact, 48,
            BombTorizoStatueFragment.TopMiddle),
        new(BombTorizoHandDraw.Intact, 15,
            BombTorizoStatueFragment.TopRight),
        new(BombTorizoHandDraw.Intact, 14,
            BombTorizoStatueFragment.MiddleLeft),
        new(BombTorizoHandDraw.Intact, 13,
            BombTorizoStatueFragment.Centre),
        new(BombTorizoHandDraw.Intact, 12,
            BombTorizoStatueFragment.MiddleRight),
        new(BombTorizoHandDraw.Intact, 11,
            BombTorizoStatueFragment.BottomLeft),
        new(BombTorizoHandDraw.Intact, 10,
            BombTorizoStatueFragment.BottomMiddle),
        new(BombTorizoHandDraw.Cleared, 1, BombTorizoStatueFragment.BottomRight),
    ];
}

/// <summary>
/// One step of the hand crumble: the image shown and how many updates it lasts.
/// </summary>
/// <param name="FragmentBefore">The fragment that disappears at this step;
/// absent for the two shake cues.</param>
internal sealed partial record BombTorizoHandCrumbleStep(
    BombTorizoHandDraw Image, int Updates, BombTorizoStatueFragment? FragmentBefore);
