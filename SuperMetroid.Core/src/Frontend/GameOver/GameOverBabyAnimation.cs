/*
 * Defines the game-over baby's animation as data and wraps it in a loop. Idling and Crying build
 * arrays of beats through Show. The Segments table joins them with spreads into one Crying
 * segment, in which each cry run carries a single sound event. Playing loops that whole segment.
 * __StateRegister describes the class, its enums and the animation types it uses to the registry,
 * and catalogs Playing and Segments by name.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.GameOver;

using System;
using SuperMetroid.Core;

/// <summary>
///     The game-over baby's looping cycle: idle beats broken by three
///     crying runs, each carrying its cry's sound event.
/// </summary>
internal static partial class GameOverBabyAnimation
{
    /// <summary>
    ///     The resting pose: the closed frame under the idle colours.
    /// </summary>
    internal static GameOverBabyLook Resting { get; } =
        new(GameOverBabyFrame.Closed, GameOverBabyColouring.Idle);

    /// <summary>
    /// Nine idle runs of 40 and three cry runs of 32 give the segment a total duration of 9 × 40 +
    /// 3 × 32 = 456. The cries are separated by two, four and three idle runs, so they do not fall
    /// at even spacing.
    /// </summary>
    internal static AnimationSegments<GameOverBabySegment, GameOverBabyLook, GameOverBabySound> Segments { get; } =
        new(new Dictionary<GameOverBabySegment, AnimationBeat<GameOverBabyLook, GameOverBabySound>[]>
        {
            [GameOverBabySegment.Crying] = [.. Idling(), .. Idling(), .. Crying(GameOverBabySound.HighCry), .. Idling(), .. Idling(), .. Idling(), .. Idling(), .. Crying(GameOverBabySound.HitchedCry), .. Idling(), .. Idling(), .. Idling(), .. Crying(GameOverBabySound.LowCry)],
        });

    /// <summary>
    /// Looping receives a single entry, the whole Crying segment, so that segment is all the loop
    /// has to repeat.
    /// </summary>
    internal static Animation<GameOverBabySegment> Playing { get; } =
        Animation<GameOverBabySegment>.Looping([Segments.Whole(GameOverBabySegment.Crying)]);

    /// <summary>
    /// Static field initializers run in textual order, so Mark is called with this type only after
    /// Segments and Playing above have been built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation));

    /// <summary>
    /// One idle run shows closed, middle, open, middle, each held for 10, for 40 in all. It ends on
    /// middle, so a following run that opens on closed continues the swing.
    /// </summary>
    private static AnimationBeat<GameOverBabyLook, GameOverBabySound>[] Idling() =>
    [
        Show(GameOverBabyFrame.Closed, GameOverBabyColouring.Idle, 10),
        Show(GameOverBabyFrame.Middle, GameOverBabyColouring.Idle, 10),
        Show(GameOverBabyFrame.Open, GameOverBabyColouring.Idle, 10),
        Show(GameOverBabyFrame.Middle, GameOverBabyColouring.Idle, 10),
    ];

    /// <summary>
    /// The sound event sits between the 6-long closed frame and the first middle frame, and takes
    /// no duration argument. Hold times shrink 6, 5, 4, 3 down to a 2-long closed frame, then grow
    /// back 3, 4, 5, for a total of 32.
    /// </summary>
    private static AnimationBeat<GameOverBabyLook, GameOverBabySound>[] Crying(GameOverBabySound cry) =>
    [
        Show(GameOverBabyFrame.Closed, GameOverBabyColouring.ClosedCry, 6),
        new AnimationBeat<GameOverBabyLook, GameOverBabySound>.Event(cry),
        Show(GameOverBabyFrame.Middle, GameOverBabyColouring.MiddleCry, 5),
        Show(GameOverBabyFrame.Open, GameOverBabyColouring.OpenCry, 4),
        Show(GameOverBabyFrame.Middle, GameOverBabyColouring.MiddleCry, 3),
        Show(GameOverBabyFrame.Closed, GameOverBabyColouring.ClosedCry, 2),
        Show(GameOverBabyFrame.Middle, GameOverBabyColouring.MiddleCry, 3),
        Show(GameOverBabyFrame.Open, GameOverBabyColouring.OpenCry, 4),
        Show(GameOverBabyFrame.Middle, GameOverBabyColouring.MiddleCry, 5),
    ];

    /// <summary>
    /// Pairs frame and colouring into a GameOverBabyLook and wraps it in a Frame beat held for
    /// duration.
    /// </summary>
    private static AnimationBeat<GameOverBabyLook, GameOverBabySound> Show(
        GameOverBabyFrame frame, GameOverBabyColouring colours, int duration) =>
        new AnimationBeat<GameOverBabyLook, GameOverBabySound>.Frame(
            new GameOverBabyLook(frame, colours), duration);

    /// <summary>
    /// When Begin returns false, nothing else is registered. The catalog entries are lambdas that
    /// read Playing and Segments only when invoked.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation)))
        {
            return;
        }

        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation"));
        __registry.Enum<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment"));
        __registry.Enum<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabySound"));
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment, global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyLook, global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySound>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment"));
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabySound"));
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment, global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyLook, global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySound>.__StateRegister(__registry);
        __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation"), new global::SuperMetroid.Core.StateGraphCatalogMember("Playing", (() =>
        {
            return Playing;
        })), new global::SuperMetroid.Core.StateGraphCatalogMember("Segments", (() =>
        {
            return Segments;
        })));
    }
}
