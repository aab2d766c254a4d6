using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Helpers shared by pose input rules: mirroring horizontal direction flags,
/// testing for required actions, and accepting a transition to a target pose.
/// </summary>
internal static partial class SamusPoseInputs
{
    /// <summary>
    /// Clears every Direction flag, then sets DirectionRight when Left was held and DirectionLeft
    /// when Right was held; any other flag under Direction is dropped.
    /// </summary>
    internal static GameplayAction MirrorButtons(GameplayAction input) =>
        (input & ~GameplayAction.Direction) |
        ((input & GameplayAction.Left) != 0 ? GameplayAction.DirectionRight : 0) |
        ((input & GameplayAction.Right) != 0 ? GameplayAction.DirectionLeft : 0);

    /// <summary>
    /// True only when every required flag is present; an empty required mask always passes.
    /// </summary>
    internal static bool Has(GameplayAction input, GameplayAction required) =>
        (input & required) == required;

    internal static SamusPoseInputMatch Accept(
        SamusPoseId target,
        SamusPoseTransitionSetup setup) =>
        SamusPoseInputMatch.Accepting(new SamusPoseTransition(target, setup));
}
