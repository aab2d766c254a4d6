/*
 * Looks up Samus's pose change from held and newly pressed actions. Start and Item Select are
 * removed from both, the rest is matched against the current pose's input definition, and the
 * match result becomes a fallback, a kept pose or a chosen transition.
 */
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Applies the current pose's declared pressed-action choices. Start and
/// Item Select are left out of the actions matched against those choices.
/// </summary>
public static partial class SamusPoseInputTransitions
{
    private const GameplayAction StartAndItemSelect = GameplayAction.Start | GameplayAction.ItemSelect;

    public static SamusPoseTransitionLookup Lookup(
        SamusPoseId currentPose,
        GameplayAction heldActions,
        GameplayAction newlyPressedActions)
    {
        // With nothing held, no matching happens, even if actions were newly pressed. Holding only
        // Start still proceeds, with empty normalized actions.
        if (heldActions == GameplayAction.None)
            return SamusPoseTransitionLookup.PoseDefinitionFallback;

        var normalizedHeld = heldActions & ~StartAndItemSelect;
        var normalizedNewlyPressed = newlyPressedActions & ~StartAndItemSelect;
        var definition = SamusPoseTraits.Of(currentPose).Inputs;
        var match = SamusPoseInputRules.Match(
            definition,
            normalizedHeld,
            normalizedNewlyPressed);
        // A failed match falls back to the pose definition only if the definition has conditions.
        // Otherwise the pose stays.
        if (match is not SamusPoseInputMatch.Matched matched)
            return match.HasConditions
                ? SamusPoseTransitionLookup.PoseDefinitionFallback
                : SamusPoseTransitionLookup.KeepsPose;

        var transition = matched.Choice;
        // A choice that targets the current pose counts as keeping it rather than as a transition.
        return transition.ProspectivePose == currentPose
            ? SamusPoseTransitionLookup.KeepsPose
            : SamusPoseTransitionLookup.Choosing(transition);
    }
}
