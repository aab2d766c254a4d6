/*
 * Defines a closed set of audio events as nested records of one abstract base. Each event hands
 * itself to the matching method of an AudioEventReactions handler through React, along with a
 * caller-supplied context. Handlers can then act on each event type without type checks. Each
 * record also overrides ToString to give a short label.
 */
using SuperMetroid.Core;
namespace SuperMetroid.Core.Audio

{
[StateGraph(
    StateGraphCaptureKind.TypeName)]
public abstract partial record AudioEvent : IStateGraphNode

    
{
/// <summary>
/// Because the constructor is private, only the nested records can derive from AudioEvent, so these
/// six event types are the complete set.
/// </summary>
private AudioEvent()
        {
        }

/// <summary>
/// Each subclass passes itself and the unchanged context to the reactions method named after it.
/// This makes the handler, not the event, decide what happens.
/// </summary>
internal abstract void React<TContext>(AudioEventReactions<TContext> reactions, TContext context);

[StateGraph(
    StateGraphCaptureKind.FullArguments)]
public sealed partial record ChangeMusicDataSet(MusicDataSet DataSet) : AudioEvent
        {
            internal override void React<TContext>(AudioEventReactions<TContext> reactions, TContext context)
                => Ensure.NotNull(reactions, nameof(reactions)).ChangeMusicDataSet(this, context);

            /// <summary>
            /// This replaces the record's default member dump with a compact label: "data set:"
            /// followed by the DataSet text.
            /// </summary>
            public override string ToString() => $"data set:{DataSet}";
        }
[StateGraph(
    StateGraphCaptureKind.FullArguments)]
public sealed partial record InstallSharedSounds : AudioEvent
        {
            internal override void React<TContext>(AudioEventReactions<TContext> reactions, TContext context)
                => Ensure.NotNull(reactions, nameof(reactions)).InstallSharedSounds(this, context);

            /// <summary>
            /// The event carries no data, so its label is fixed.
            /// </summary>
            public override string ToString() => "data set:shared";
        }
[StateGraph(
    StateGraphCaptureKind.FullArguments)]
public sealed partial record SelectMusicTrack(MusicTrack Track) : AudioEvent
        {
            internal override void React<TContext>(AudioEventReactions<TContext> reactions, TContext context)
                => Ensure.NotNull(reactions, nameof(reactions)).SelectMusicTrack(this, context);

            public override string ToString() => $"music:{Track}";
        }
[StateGraph(
    StateGraphCaptureKind.FullArguments)]
public sealed partial record StopMusic : AudioEvent
        {
            internal override void React<TContext>(AudioEventReactions<TContext> reactions, TContext context)
                => Ensure.NotNull(reactions, nameof(reactions)).StopMusic(this, context);

            public override string ToString() => "music:stop";
        }
[StateGraph(
    StateGraphCaptureKind.FullArguments)]
public sealed partial record ClockStep(int SampleOffset, int Steps, bool ChecksRequests) : AudioEvent
        {
            internal override void React<TContext>(AudioEventReactions<TContext> reactions, TContext context)
                => Ensure.NotNull(reactions, nameof(reactions)).ClockStep(this, context);

            /// <summary>
            /// For example, SampleOffset 128, Steps 4 and ChecksRequests true give
            /// "step@128x4+check"; with false the "+check" suffix is empty.
            /// </summary>
            public override string ToString() => $"step@{SampleOffset}x{Steps}{(ChecksRequests ? "+check" : "")}";
        }
[StateGraph(
    StateGraphCaptureKind.FullArguments)]
public sealed partial record StartSoundEffect(
            SoundEffectId SoundEffect,
            int SampleOffset
        ) : AudioEvent
        {
            internal override void React<TContext>(AudioEventReactions<TContext> reactions, TContext context)
                => Ensure.NotNull(reactions, nameof(reactions)).StartSoundEffect(this, context);

            /// <summary>
            /// For example, a sample offset of 64 yields "start@64:" followed by the sound effect's
            /// text.
            /// </summary>
            public override string ToString() => $"start@{SampleOffset}:{SoundEffect}";
        }
}
}
