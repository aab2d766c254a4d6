namespace SuperMetroid.Core.Frontend.Menus;

using SuperMetroid.Core.Animation;

/// <summary>The turning missile, beside the pause cursor. Each picture is held for the
/// same number of updates, then the next is shown, in the order the game plays out:
/// the fins up, up and down again, down, and flat.</summary>
internal sealed partial class MenuMissileAnimation
{
    internal readonly ShowingAnimationPlayer<MenuMissileSegment, MenuMissileFrame, NoAnimationCue> player;

    internal MenuMissileAnimation(int frameDuration)
    {
        AnimationSegments<MenuMissileSegment, MenuMissileFrame, NoAnimationCue> segments = Segments(frameDuration);
        // The roll is the only animation shown, and it starts playing as soon as the missile is
        // built.
        this.player = ShowingAnimationPlayer<MenuMissileSegment, MenuMissileFrame, NoAnimationCue>.StartShowing(
            segments, Rolling(segments), 1);
    }

    /// The picture on screen now.
    internal MenuMissileFrame Frame => this.player.Showing;

    /// <summary>
    /// Moves the roll on by one update. A picture changes after its hold's worth of steps.
    /// </summary>
    internal void Step() => this.player.Step();

    /// Rebuilds the roll with a new hold per picture.
    internal void Rebind(int frameDuration)
    {
        // Segments throws on a bad hold before the player is touched, so a rejected value leaves
        // the current roll playing.
        AnimationSegments<MenuMissileSegment, MenuMissileFrame, NoAnimationCue> segments = Segments(frameDuration);
        this.player.Rebind(segments, Rolling(segments));
    }

    private static AnimationSegments<MenuMissileSegment, MenuMissileFrame, NoAnimationCue> Segments(
        int frameDuration)
    {
        // Zero or negative holds are refused, because each picture has to stay up for at least one
        // update.
        if (frameDuration < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(frameDuration), frameDuration,
                "The missile holds each picture for at least one update.");
        }

        // Every picture gets the same hold. For example, a hold of 4 over the four pictures makes
        // one turn take 16 updates.
        return new AnimationSegments<MenuMissileSegment, MenuMissileFrame, NoAnimationCue>(
            new Dictionary<MenuMissileSegment, AnimationBeat<MenuMissileFrame, NoAnimationCue>[]>
            {
                [MenuMissileSegment.Roll] = MenuMissileAnimationDefinitions.Roll
                    .Select(frame => new AnimationBeat<MenuMissileFrame, NoAnimationCue>.Frame(frame, frameDuration))
                    .ToArray<AnimationBeat<MenuMissileFrame, NoAnimationCue>>(),
            });
    }

    /// <summary>
    /// After the last picture of Roll, the first one shows again.
    /// </summary>
    private static Animation<MenuMissileSegment> Rolling(
        AnimationSegments<MenuMissileSegment, MenuMissileFrame, NoAnimationCue> segments)
        => Animation<MenuMissileSegment>.Looping([segments.Whole(MenuMissileSegment.Roll)]);
}
