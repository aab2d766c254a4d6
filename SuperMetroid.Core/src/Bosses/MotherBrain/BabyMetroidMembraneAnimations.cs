/*
 * Builds looping pulse animations for the baby Metroid membrane, one for each pace. Each animation
 * steps through every membrane pulse step in cycle order, and a cry cue fires just before the cry
 * step's frame. Segments maps each pace to its beats. Pulses then turns each pace's whole segment
 * into a looping animation. Because Pulses reads Segments, it must be declared below it.
 * StandingOn starts a player on that animation and jumps it to a chosen pulse step.
 */
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class BabyMetroidMembraneAnimations
{
    /// <summary>
    /// Every step lasts 11 updates at Calm and 2 at Feeding, so one eight-step cycle takes 88 or 16
    /// updates.
    /// </summary>
    internal static AnimationSegments<BabyMetroidMembranePace, BabyMetroidMembranePulse, BabyMetroidMembraneCue> Segments { get; } =
        new(new Dictionary<BabyMetroidMembranePace, AnimationBeat<BabyMetroidMembranePulse, BabyMetroidMembraneCue>[]>
        {
            [BabyMetroidMembranePace.Calm] = Pulse(11),
            [BabyMetroidMembranePace.Feeding] = Pulse(2),
        });

    /// <summary>
    /// Static initializers run in textual order, so Segments is already filled in when this runs
    /// for every pace value.
    /// </summary>
    private static Dictionary<BabyMetroidMembranePace, Animation<BabyMetroidMembranePace>> Pulses { get; } = Enum
        .GetValues<BabyMetroidMembranePace>()
        .ToDictionary(pace => pace, pace => Animation<BabyMetroidMembranePace>.Looping([Segments.Whole(pace)]));

    internal static Animation<BabyMetroidMembranePace> At(BabyMetroidMembranePace pace) => Pulses[pace];

    internal static AnimationPlayer<BabyMetroidMembranePace, BabyMetroidMembranePulse, BabyMetroidMembraneCue> StandingOn(
        BabyMetroidMembranePace pace, BabyMetroidMembranePulse phase, int updates)
    {
        var animation = At(pace);
        var player = AnimationPlayer<BabyMetroidMembranePace, BabyMetroidMembranePulse, BabyMetroidMembraneCue>
            .Starting(Segments, animation);
        // Finds where the requested step's frame sits within this pace's segment and shows the
        // player there, passing the update count through.
        player.ShowAt(animation, Segments.PlaceOfFrame(animation, pace, phase), updates);
        return player;
    }

    /// <summary>
    /// Eight steps give nine beats, because only step 5 gets a ReachesCryPhase event placed ahead
    /// of its frame.
    /// </summary>
    private static AnimationBeat<BabyMetroidMembranePulse, BabyMetroidMembraneCue>[] Pulse(int phaseUpdates) => BabyMetroidMembranePulse.All
        .SelectMany(phase => phase == BabyMetroidMembranePulse.CryPhase
            ? (IEnumerable<AnimationBeat<BabyMetroidMembranePulse, BabyMetroidMembraneCue>>)
            [
                new AnimationBeat<BabyMetroidMembranePulse, BabyMetroidMembraneCue>.Event(BabyMetroidMembraneCue.ReachesCryPhase),
                new AnimationBeat<BabyMetroidMembranePulse, BabyMetroidMembraneCue>.Frame(phase, phaseUpdates),
            ]
            : [new AnimationBeat<BabyMetroidMembranePulse, BabyMetroidMembraneCue>.Frame(phase, phaseUpdates)])
        .ToArray();
}
