using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The grey overlaid on a room with the Flashing Firefleas, stepped frame by
/// frame and shaded by the room's darkness.
/// </summary>
public sealed partial class FirefleaFxState : IStateGraphNode
{
    private readonly ShowingAnimationPlayer<FirefleaFlashSegment, FirefleaFlashShade, NoAnimationCue> flash =
        ShowingAnimationPlayer<FirefleaFlashSegment, FirefleaFlashShade, NoAnimationCue>.StartShowing(FirefleaFlashAnimations.Segments, FirefleaFlashAnimations.Flashing);

    public FirefleaFxState()
    {
        // Sets the tint up front so it is valid before the first Step.
        Tint = Shade(Flash, Darkness);
    }

    /// <summary>The grey level the flash is showing.</summary>
    internal FirefleaFlashShade Flash => flash.Showing;

    internal FirefleaDarkness Darkness { get; set; }

    public SuperMetroid.Core.Assets.RgbColor Tint { get; private set; }

    internal void Step(bool frozen, FirefleaDarkness darkness)
    {
        Darkness = darkness;
        // A frozen step still records the darkness, but the flash and tint keep their last values
        // until an unfrozen step.
        if (frozen) { return; }
        // While the darkness holds the flash, each step plays on from the brightest Flashing
        // frame.
        if (darkness.HoldsFlash) { flash.StepPlayingOnFrom(HeldFlash); }
        else { flash.Step(); }
        Tint = Shade(Flash, darkness);
    }

    /// <summary>
    /// Where the grey holds while the darkness holds the flash: the Flashing
    /// segment's brightest frame.
    /// </summary>
    private static readonly AnimationPlace HeldFlash = FirefleaFlashAnimations.Segments.PlaceOfFrame(FirefleaFlashAnimations.Flashing, FirefleaFlashSegment.Flashing, FirefleaFlashShade.Brightest);

    /// <summary>
    /// The two levels add, so flash level 3 under darkness level 12 gives grey 15.
    /// </summary>
    private static SuperMetroid.Core.Assets.RgbColor Shade(FirefleaFlashShade flash, FirefleaDarkness darkness) => FadeLevelColour.Grey(flash.Level + darkness.Level).ToColour();
}
