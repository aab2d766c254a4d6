/*
 * Turns one frame's audio requests into an ordered array of audio events, driving a shared sound
 * acceptance clock along the way. Each request is dispatched through a fixed reaction table that
 * either appends a music event or queues work on the clock. The clock is then advanced. Each step
 * it reports becomes a clock-step event, followed by start events for libraries whose accepted
 * sound changed. The file also holds constants for music queue timing.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio
{
    internal sealed partial class AudioEventSource : IStateGraphNode
    {
        /// <summary>
        /// Both the music data-set change and the shared-sound install pause the clock for a music
        /// load before emitting their event. The last reaction requests null for a library, which
        /// clears that library's pending sound.
        /// </summary>
        private static AudioRequestReactions<RequestApplying> RequestReactions { get; } = new(
            (play, applying) => applying.Events.Add(new AudioEvent.SelectMusicTrack(play.Track)),
            (_, applying) => applying.Events.Add(new AudioEvent.StopMusic()),
            (change, applying) =>
            {
                applying.Clock.PauseForMusicLoad();
                applying.Events.Add(new AudioEvent.ChangeMusicDataSet(change.DataSet));
            },
            (_, applying) =>
            {
                applying.Clock.PauseForMusicLoad();
                applying.Events.Add(new AudioEvent.InstallSharedSounds());
            },
            (sound, applying) => applying.Clock.Request(sound.Sound.Library, new RequestedSound<SoundEffectId>(sound.Sound)),
            (clear, applying) => applying.Clock.Request(clear.Library, null));

        internal AudioEventSource(SoundAcceptanceClock<SoundEffectLibrary, SoundEffectId> clock) { this.clock = Ensure.NotNull(clock, nameof(clock)); }

        internal AudioEvent[] Advance(IReadOnlyList<AudioRequest> requests)
        {
            Ensure.NotNull(requests, nameof(requests));
            // Capacity is one slot per request plus room for the nine clock steps read below.
            var events = new List<AudioEvent>(requests.Count + 9);
            var applying = new RequestApplying(clock, events);
            foreach (var request in requests) request.React(RequestReactions, applying);
            var steps = new SoundClockStep<SoundEffectLibrary, SoundEffectId>[9];
            // The clock fills at most the nine-slot buffer and returns how many steps it wrote, so
            // only that prefix is read.
            var stepCount = clock.Advance(steps);
            foreach (var step in steps.AsSpan(0, stepCount))
            {
                events.Add(new AudioEvent.ClockStep(step.SampleOffset, step.Steps, step.ChecksRequests));
                // Libraries are visited in queue order, so start events sharing one step keep a
                // stable order after that step's clock-step event.
                if (step.Checks is { } checks)
                    foreach (var library in SoundEffectLibraries.InQueueOrder) AddStart(events, step, checks[library]);
            }
            // Read after advancing, so it reflects the requests applied this frame.
            Acknowledgements = clock.Acknowledgements;
            return events.ToArray();
        }

        private static void AddStart(List<AudioEvent> events, SoundClockStep<SoundEffectLibrary, SoundEffectId> step, SoundRequestCheck<SoundEffectId> check)
        {
            // A changed check whose request is null, as after a clear, emits nothing.
            if (check.Changed && check.Request?.Sound is { } id) events.Add(new AudioEvent.StartSoundEffect(id, step.SampleOffset));
        }

        private readonly SoundAcceptanceClock<SoundEffectLibrary, SoundEffectId> clock;

        internal SoundAcknowledgements<SoundEffectLibrary, SoundEffectId> Acknowledgements { get; private set; }

        private readonly record struct RequestApplying(SoundAcceptanceClock<SoundEffectLibrary, SoundEffectId> Clock, List<AudioEvent> Events);
    }

    public readonly partial record struct AudioFrameEvents(IReadOnlyList<AudioEvent> Events);

    public static partial class AudioQueueDefinitions
    {
        public static MusicQueueDelay PermanentItemFanfareDelay { get; } = new(360);
        public const MusicDataSet PowerOnDataSet = MusicDataSet.TitleSequence;
        public const int MinimumMusicDelayPasses = 8, MusicChangeSoundDowntimePasses = 8;
        public const MusicTrack PermanentItemTrack = MusicTrack.ItemFanfare;
    }
}
