/*
 * Buffers music and sound-effect requests and turns them, frame by frame, into the AudioRequest
 * list sent to the sound processor. Callers fill the Music queue and the per-library SoundQueues,
 * and AdvanceFrame drains them in a fixed order: first the power-on requests that Reset prepared,
 * then one music-queue pass, then the requested number of sound passes. A completed music request
 * starts an eight-pass sound downtime, during which sound passes only clear requests. Outside that
 * downtime, each library's handshake state, fed by the acknowledgements, decides whether a library
 * waits, sends its oldest queued sound, resends its awaited sound or withdraws.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio;

/// <summary>Queued music, sound effects, and the resulting audio requests.</summary>
public sealed partial class AudioQueues : IStateGraphNode
{
    internal readonly SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId> SoundHandshakes;
    private readonly IGameplaySoundState _gameplay;

    internal SoundAcknowledgements<SoundEffectLibrary, SoundEffectId> SentSoundRequests =>
        SoundHandshakes.Requests;

    /// <summary>
    /// While set, this is the head of Music, waiting out its delay; it is dequeued only when
    /// completed, so anything that clears Music must clear this too.
    /// </summary>
    internal FetchedMusicRequest? FetchedMusic { get; set; }
    internal readonly Queue<QueuedMusic> Music = [];
    internal readonly IdentityTable<SoundEffectLibrary, SoundQueue> SoundQueues = new(
        SoundEffectLibraries.InQueueOrder.ToDictionary(library => library, _ => new SoundQueue()));
    private readonly List<AudioRequest> _pendingPowerOnRequests = [];
    /// <summary>
    /// Starts ended, so sound passes run normally until a music request completes and restarts it.
    /// </summary>
    private readonly UpdateCountdown _soundDowntime = UpdateCountdown.Ended();

    internal AudioQueues(
        SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId> soundHandshakes,
        IGameplaySoundState gameplay)
    {
        SoundHandshakes = Ensure.NotNull(soundHandshakes);
        _gameplay = Ensure.NotNull(gameplay);
        Reset();
    }

    /// <summary>
    /// The music data set currently loaded.
    /// </summary>
    internal MusicDataSet DataSet { get; set; }

    internal MusicTrack? PlayingTrack { get; set; }

    public bool HasQueuedMusic => Music.Count != 0;
    public bool HasQueuedSounds => SoundQueues.Values.Any(queue => queue.Count != 0);

    public void Reset()
    {
        Music.Clear();
        FetchedMusic = null;
        foreach (var queue in SoundQueues.Values) queue.Clear();
        SoundHandshakes.Reset();
        _soundDowntime.End();
        DataSet = MusicDataSet.TitleSequence;
        PlayingTrack = null;
        // Clearing first keeps repeated resets from stacking duplicate power-on requests.
        _pendingPowerOnRequests.Clear();
        // A freshly powered-on sound processor receives these requests first.
        _pendingPowerOnRequests.Add(new AudioRequest.InstallSharedSounds());
        _pendingPowerOnRequests.Add(new AudioRequest.StopMusic());
        _pendingPowerOnRequests.Add(new AudioRequest.ClearSoundRequest(SoundEffectLibrary.Enemies));
    }

    public void QueueMusic(MusicRequest request) =>
        Music.Enqueue(new(request, MusicQueueDelay.Shortest));

    public void ScheduleMusic(MusicRequest request, MusicQueueDelay delay)
    {
        // QueueMusic skips this check by using MusicQueueDelay.Shortest directly.
        if (delay.Updates < 8)
            throw new ArgumentOutOfRangeException(nameof(delay), delay,
                $"A music delay waits at least {8} music-queue passes.");
        Music.Enqueue(new(request, delay));
    }

    public void QueueRoomMusic(RoomMusic music)
    {
        // Queuing the data set first places its Stop and load ahead of the track and lets
        // DataSetLoadedAfterQueue account for that change when the track is an area theme.
        var dataSetDiffers = QueueRoomMusicData(music.DataSet);
        if (RoomTrackQueues(music.Track, dataSetDiffers))
            ScheduleRoomTrack(music.Track, MusicQueueDelay.Shortest);
    }

    /// <summary>
    /// Queue only the room's music track. Unlike <see cref="QueueRoomMusic"/> it does
    /// not queue loading the data set the room asks for; it only considers whether that
    /// data set differs from the current <see cref="DataSet"/>.
    /// </summary>
    internal void QueueRoomMusicTrack(RoomMusic music)
    {
        // A room with no data set counts as differing, the same as one whose data set is not the
        // current one.
        if (RoomTrackQueues(music.Track, music.DataSet is not MusicDataSet target || target != DataSet))
            ScheduleRoomTrack(music.Track, MusicQueueDelay.Shortest);
    }

    public void ScheduleRoomTrack(RoomMusicTrack track, MusicQueueDelay delay)
    {
        Ensure.NotNull(track);
        switch (track)
        {
            case RoomMusicTrack.Play play:
                ScheduleMusic(MusicRequest.SelectTrack(play.Track), delay);
                break;
            case RoomMusicTrack.PlayAreaTheme:
                ScheduleMusic(MusicRequest.SelectTrack(
                    AreaThemeDefinitions.Themes[DataSetLoadedAfterQueue()]), delay);
                break;
            // Inheriting and silence are both scheduled here as a stop.
            case RoomMusicTrack.Inherit or RoomMusicTrack.Silence:
                ScheduleMusic(MusicRequest.Stop, delay);
                break;
            default:
                throw new InvalidDataException($"Unknown room music track {track}.");
        }
    }

    /// <summary>
    /// The music data set in effect once everything already on the
    /// <see cref="Music"/> queue has been processed, in queue order: an empty queue
    /// gives the current <see cref="DataSet"/>, and the last queued data set, if any,
    /// replaces it.
    /// </summary>
    private MusicDataSet DataSetLoadedAfterQueue()
    {
        var dataSet = DataSet;

        // Example: with DataSet A and a queue holding a change to B, then a track, then a change
        // to C, the result is C.
        foreach (var request in Music)
            if (request.Request is MusicRequest.ChangeDataSet changed) dataSet = changed.DataSet;

        return dataSet;
    }

    /// <returns>True once the request has been queued.</returns>
    public bool QueueRoomMusicData(MusicDataSet? dataSet)
    {
        // A null or unchanged data set queues nothing and returns false.
        if (dataSet is not { } requested || requested == DataSet) return false;
        QueueMusic(MusicRequest.Stop);
        QueueMusic(MusicRequest.LoadDataSet(requested));
        return true;
    }

    private bool RoomTrackQueues(RoomMusicTrack track, bool dataSetDiffers) =>
        track.Queues(new(dataSetDiffers, PlayingTrack, DataSet));

    public void QueuePermanentItemFanfare()
    {
        // Captured before clearing, so the track that was playing can be resumed after the
        // fanfare.
        var previous = PlayingTrack;
        Music.Clear();
        // Dropping the fetched request together with the queue keeps it matching the queue head.
        FetchedMusic = null;
        QueueMusic(MusicRequest.SelectTrack(MusicTrack.ItemFanfare));
        // The stop waits the fanfare delay before ending the fanfare, and then the previous track,
        // or a stop if none was playing, follows.
        ScheduleMusic(MusicRequest.Stop, AudioQueueDefinitions.PermanentItemFanfareDelay);
        QueueMusic(MusicRequest.SelectTrackOrStop(previous));
    }

    public void QueueCancelSoundEffects(SoundRequestPriority priority)
    {
        // One stop per library kind at the same priority; the admission results are discarded.
        QueueSound(SamusSoundStop.Any, priority);
        QueueSound(EnemySoundStop.Any, priority);
        QueueSound(RoomSoundStop.Any, priority);
    }

    public SoundQueueAdmission QueueSound(SoundRequest request) =>
        QueueSound(request.SoundEffect, request.Priority);

    public SoundQueueAdmission QueueSound(SoundEffectId soundEffect, SoundRequestPriority priority) =>
        QueueOf(soundEffect.Library).Admit(soundEffect, priority,
            new(_gameplay.DoorTransitionDisablesSounds,
                _gameplay.AttractDemoPlaying, _gameplay.PowerBombExploding));

    /// <summary>
    /// Advances one frame: optionally runs the music queue, then the given number of
    /// sound-queue passes.
    /// </summary>
    internal IReadOnlyList<AudioRequest> AdvanceFrame(
        SoundAcknowledgements<SoundEffectLibrary, SoundEffectId> acknowledgements,
        bool advanceMusicQueue,
        int soundQueuePasses)
    {
        Ensure.AtLeastZero(soundQueuePasses);
        // Copying and then clearing sends the power-on requests once, ahead of everything else
        // produced this frame.
        var requests = _pendingPowerOnRequests.ToList();
        _pendingPowerOnRequests.Clear();
        if (advanceMusicQueue) HandleMusicQueue(requests);
        for (var pass = 0; pass < soundQueuePasses; pass++) HandleSoundEffects(acknowledgements, requests);
        return requests.Count == 0 ? [] : requests.ToArray();
    }

    /// <summary>
    /// Runs only the music queue stage.
    /// </summary>
    internal IReadOnlyList<AudioRequest> AdvanceMusicDispatch()
    {
        // Power-on requests and sound passes are left out, so pending power-on requests wait for
        // the next AdvanceFrame.
        var requests = new List<AudioRequest>();
        HandleMusicQueue(requests);
        return requests.Count == 0 ? [] : requests.ToArray();
    }

    /// <summary>
    /// Completes the fetched music request once its wait has run out, then fetches the
    /// next queued request. A completed data-set change fetches nothing further in the
    /// same pass.
    /// </summary>
    private void HandleMusicQueue(List<AudioRequest> requests)
    {
        if (FetchedMusic is { } fetched)
        {
            // Until Count reports the wait has run out, the fetched request stays pending and
            // nothing new is fetched this pass.
            if (!fetched.Wait.Count()) return;
            FetchedMusic = null;
            if (fetched.Request is MusicRequest.ChangeDataSet changed)
            {
                DataSet = changed.DataSet;
                // A new data set leaves no track known to be playing.
                PlayingTrack = null;
                requests.Add(new AudioRequest.ChangeMusicDataSet(changed.DataSet));
                Music.Dequeue();
                _soundDowntime.Restart(8);
                // Returning here means the next queued request is fetched only on the following
                // music pass.
                return;
            }
            else
            {
                // Dequeue removes the request completed here, because a fetched request stays at
                // the head of Music until it completes.
                PlayingTrack = fetched.Request.TrackPlayed;
                requests.Add(AudioRequest.ForTrack(PlayingTrack));
                Music.Dequeue();
                _soundDowntime.Restart(8);
            }
        }

        // Peeking leaves the request queued; its countdown, built from its delay, is checked from
        // the next pass onward.
        if (Music.TryPeek(out var next))
            FetchedMusic = new(next.Request, UpdateCountdown.Lasting(next.Delay.Updates));
    }

    private void HandleSoundEffects(
        SoundAcknowledgements<SoundEffectLibrary, SoundEffectId> acknowledgements,
        List<AudioRequest> requests)
    {
        // While the downtime runs, each pass counts it down, sends a clear for every library in
        // queue order and drops the awaited handshakes, so acknowledgements are ignored.
        if (_soundDowntime.IsRunning)
        {
            _soundDowntime.Count();
            foreach (var library in SoundEffectLibraries.InQueueOrder)
                requests.Add(new AudioRequest.ClearSoundRequest(library));
            SoundHandshakes.DropAwaitedRequests();
            return;
        }

        // Libraries are handled in InQueueOrder, which also fixes the order of their requests in
        // the output.
        foreach (var library in SoundEffectLibraries.InQueueOrder)
            HandleSoundEffectQueue(library, acknowledgements[library], requests);
    }

    /// <summary>
    /// Built on first use, this table maps each handshake step to its action: Wait sends nothing,
    /// RequestNext takes the oldest queued sound, RepeatRequest resends the awaited sound and
    /// Withdraw clears the library's request.
    /// </summary>
    private IdentityTable<
        SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>.HandshakeStep,
        Action<SoundEffectLibrary, List<AudioRequest>>>
        HandleSoundEffectQueueForHandshakeStep
        => field ??= new(
            new Dictionary<
                SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>.HandshakeStep,
                Action<SoundEffectLibrary, List<AudioRequest>>>
            {
                [SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>
                    .HandshakeStep.Wait] = (_, _) => { },
                [SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>
                    .HandshakeStep.RequestNext] = SendNextSound,
                [SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>
                    .HandshakeStep.RepeatRequest] = (library, requests) =>
                        requests.Add(AudioRequest.ForSound(library,
                            SoundHandshakes.Awaited(library)?.Sound)),
                [SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>
                    .HandshakeStep.Withdraw] = (library, requests) =>
                        requests.Add(new AudioRequest.ClearSoundRequest(library)),
            });

    private void HandleSoundEffectQueue(
        SoundEffectLibrary library,
        SoundAcknowledgement<SoundEffectId> acknowledgement,
        List<AudioRequest> requests)
    {
        // Advance combines the library's handshake state with this frame's acknowledgement to pick
        // the step.
        var step = SoundHandshakes.Advance(library, acknowledgement);
        HandleSoundEffectQueueForHandshakeStep[step](library, requests);
    }

    private void SendNextSound(SoundEffectLibrary library, List<AudioRequest> requests)
    {
        // With an empty queue nothing is sent, and the handshake is not told of any request.
        if (QueueOf(library).TakeOldest() is not { } soundEffect) return;
        requests.Add(AudioRequest.ForSound(library, soundEffect));
        // The handshake records the sound only after its request has been added, so a later
        // RepeatRequest can resend it.
        SoundHandshakes.Requested(library, soundEffect);
    }

    /// <summary>
    /// SoundQueues holds one queue for each library in InQueueOrder, so lookups succeed for those
    /// libraries.
    /// </summary>
    private SoundQueue QueueOf(SoundEffectLibrary library) => SoundQueues[library];
}
