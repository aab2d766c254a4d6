/*
 * Builds four-frame pulse beats for the baby Metroid: closed, half open, wide open, half open.
 * Each stage takes its own duration, and the event type stays generic for the caller.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class BabyMetroidPulses
{
    internal static AnimationBeat<BabyMetroidFrame, TEvent>[] Calm<TEvent>() => Pulse<TEvent>(16, 16, 16, 16);

    /// <summary>
    /// One draining cycle takes 8+8+5+2 = 23 updates, against 64 for Calm.
    /// </summary>
    internal static AnimationBeat<BabyMetroidFrame, TEvent>[] Draining<TEvent>() => Pulse<TEvent>(8, 8, 5, 2);

    internal static AnimationBeat<BabyMetroidFrame, TEvent>[] Pulse<TEvent>(int closed, int opening, int open, int closing) => [
        new AnimationBeat<BabyMetroidFrame, TEvent>.Frame(BabyMetroidFrame.Closed, closed),
        new AnimationBeat<BabyMetroidFrame, TEvent>.Frame(BabyMetroidFrame.HalfOpen, opening),
        new AnimationBeat<BabyMetroidFrame, TEvent>.Frame(BabyMetroidFrame.WideOpen, open),
        new AnimationBeat<BabyMetroidFrame, TEvent>.Frame(BabyMetroidFrame.HalfOpen, closing),
    ];
}
