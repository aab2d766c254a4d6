/*
 * Picks which options page shows the cursor for each screen phase: Primary while fading in or out
 * to file select, the current page while browsing, and none during every other transition.
 */
using System;

namespace SuperMetroid.Core.Frontend.Options;

internal static partial class GameOptionsCursorPolicy
{
    /// <summary>
    /// A phase value not listed here throws instead of hiding the cursor, so each new phase must be
    /// added to one of these arms.
    /// </summary>
    internal static GameOptionsPage? Select(GameOptionsPhase phase, GameOptionsPage page) =>
        phase switch
        {
            GameOptionsPhase.FadeIn or GameOptionsPhase.FadeOutToFileSelect => GameOptionsPage.Primary,
            GameOptionsPhase.Browsing => page,
            GameOptionsPhase.DissolveOut or GameOptionsPhase.DissolveIn
                or GameOptionsPhase.ScrollControllerDown or GameOptionsPhase.ScrollControllerUp
                or GameOptionsPhase.FadeOutToIntro or GameOptionsPhase.StartGame or GameOptionsPhase.BlackHold => null,
            _ => throw new ArgumentOutOfRangeException(nameof(phase)),
        };
}
