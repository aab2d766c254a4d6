using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using static SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The actor stage that the reward jump hands over to. It steps the gesture through the
/// credits state and draws the gesture's actors on the actor layer.
/// </summary>
internal sealed partial class EndingRewardGestureScene : EndingActorScene
{
    public EndingRewardGestureScene(EndingRewardGesture gesture) => Gesture = Ensure.NotNull(gesture, nameof(gesture));

    internal EndingRewardGesture Gesture { get; }

    internal override EndingCreditsPhase Phase => EndingCreditsPhase.PostCreditsGesture;

    internal override bool Step(EndingCreditsState ending)
    {
        // The gesture is stepped through the credits state, so its handoff result is not what this
        // method returns.
        ending.StepGesture(this);
        return true;
    }

    internal override void DrawActors(EndingCreditsState ending, ScreenSprites sprites,
        Func<EndingSpriteLayer, bool> shows)
    {
        // Gesture actors are drawn only while the actor layer is shown, using the ending-reward
        // family's art.
        if (shows(EndingSpriteLayer.Actors))
            Gesture.Draw(sprites, EndingCreditsPresentation.ActorArt(ending, EndingSpriteFamily.EndingReward));
    }

    internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint)
        => EndingCreditsPresentation.CaptureSharedScreen(ending, paint);
}
