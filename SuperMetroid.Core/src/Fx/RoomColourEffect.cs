/*
 * Pairs one colour effect's colours and watched condition with an animation player that may play a
 * different effect's frames. The constructor lets the target accept the definition, then starts
 * the player on framesOf's frames. Each TakeTurn steps the player, hands cues to the caller and
 * stores the newly reached mark as Frame. When no new frame comes and the player has stopped, the
 * effect settles.
 */
using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Fx
{
    /// <summary>A colour effect running in a room. Plays the frames of an effect's
    /// <see cref="SuperMetroid.Core.Animation.Animation{TMark}"/> and records each
    /// <see cref="ColourEffectFrame"/> it reaches.</summary>
    internal sealed partial class RoomColourEffect : IStateGraphNode
    {
        internal readonly AnimationPlayer<ColourEffectSegment, int, ColourEffectCue> play;
        private RoomColourEffectProgress progress;

        internal RoomColourEffect(ColourEffectId effect, ColourEffectId framesOf,
                                  ColourEffectTarget target)
        {
            this.Effect = effect;
            // Colours and Condition come from effect's definition, while the played frames come
            // from framesOf, so the two ids may differ.
            ColourEffectDefinition definition = ColourEffectAnimations.Definition(effect);
            Ensure.NotNull(target, nameof(target)).Accept(effect, definition);
            this.Colours = definition.Colours;
            this.Condition = definition.Condition;
            this.Target = target;
            this.FramesOf = framesOf;
            this.play = AnimationPlayer<ColourEffectSegment, int, ColourEffectCue>.Starting(
                ColourEffectAnimations.Segments,
                ColourEffectAnimations.Definition(framesOf).Frames.Played);
        }

        internal ColourEffectId Effect { get; }
        internal ColourEffectId FramesOf { get; set; }
        internal ColourEffectTarget Target { get; }
        internal ColourEffectColours Colours { get; }
        private ColourEffectCondition Condition { get; }
        /// <summary>The room state this effect watches: its definition's condition once a frame
        /// has been reached, otherwise
        /// <see cref="SuperMetroid.Core.Fx.ColourEffects.ColourEffectCondition.WatchesNothing.Instance"/>.</summary>
        internal ColourEffectCondition WatchedCondition
            => Frame is null ? ColourEffectCondition.WatchesNothing.Instance : Condition;

        internal Animation<ColourEffectSegment> Animation => play.Playback.Animation;
        internal ColourEffectFrame? Frame { get; set; }
        internal bool Ended => progress != RoomColourEffectProgress.Running;
        internal bool Settled => progress == RoomColourEffectProgress.Settled;
        /// <summary>Whether the effect still plays frames over its colours: it has neither ended nor
        /// settled.</summary>
        internal bool AnimatesColours => !Ended;

        internal void End()
        {
            // Only a running effect moves to Ended; a settled one stays settled.
            if (progress == RoomColourEffectProgress.Running)
                progress = RoomColourEffectProgress.Ended;
        }

        /// <summary>
        /// Changes the frame source and repositions the player but leaves progress alone, so an
        /// ended effect stays ended.
        /// </summary>
        internal void Restart(ColourEffectId framesOf, AnimationPlace place)
        {
            FramesOf = framesOf;
            play.StartAt(ColourEffectAnimations.Definition(framesOf).Frames.Played, place);
        }

        /// <summary>
        /// Replays the current animation from before its first frame, keeping FramesOf and
        /// progress.
        /// </summary>
        internal void Restart() => play.StartAt(Animation, AnimationPlace.Before(0));

        internal ColourEffectFrame? TakeTurn(Action<ColourEffectCue> carryOut)
        {
            Ensure.NotNull(carryOut, nameof(carryOut));
            if (play.StepToNewFrame(carryOut) is int mark)
            {
                // The mark is tagged with FramesOf as it is now, so after Restart(framesOf, place)
                // new frames carry the new id.
                Frame = new ColourEffectFrame(FramesOf, mark);
                return Frame;
            }
            // This runs even after End, so a stopped player turns an ended effect into a settled
            // one.
            if (play.HasStopped) progress = RoomColourEffectProgress.Settled;
            return null;
        }
    }
}
