/*
 * Queues audio requests between frames, turns them into per-frame events, and feeds those events
 * to a managed SPC backend. The backend either renders native samples or only advances its
 * sequencer. Each RenderFrame or AdvanceSequencerFrame call hands the whole queue to the event
 * source, clears it and increments Frame. The event source, backend, queue and Frame are saved to
 * and restored from a state graph in one fixed field order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Audio;

internal sealed partial class SpcAudioClipRenderer : IStateGraphNode
{
    /// <summary>
    /// 1068 × 30 = 32040, so these constants together describe 30 frames per second of native-rate
    /// audio.
    /// </summary>
    internal const int NativeSamplesPerFrame = 1068;
    internal const int NativeSampleRate = 32040;

    private readonly ManagedSpcAudioBackend backend;
    /// <summary>
    /// The acceptance clock gets the libraries in queue order, with the Interrupt library passed
    /// separately.
    /// </summary>
    private readonly AudioEventSource eventSource = new(new SoundAcceptanceClock<SoundEffectLibrary, SoundEffectId>(SoundEffectLibraries.InQueueOrder, SoundEffectLibrary.Interrupt));
    /// <summary>
    /// Requests queued since the last frame step; NextFrame empties it after every advance.
    /// </summary>
    private readonly List<AudioRequest> pending = [];

    internal SpcAudioClipRenderer(ExtractedAudioAssetCatalog catalog) => backend = new(Ensure.NotNull(catalog));

    /// <summary>
    /// Assigns the music player's observer field, so a later call replaces an earlier observer.
    /// </summary>
    internal void Observe(ISpcDriverObserver observer) => backend.Player.Music.observer = Ensure.NotNull(observer);

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(IStateGraphWriter __writer)
    {
        // The count of 4 and the order eventSource, backend, pending, Frame must match the
        // restoring constructor, which reads the same four fields in the same order.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_0);
        __writer.Write(eventSource);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_1);
        __writer.Write(backend);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_2);
        __writer.Write(pending);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_3);
        __writer.WriteScalar(Frame);
    }
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(IStateGraphVisitor __visitor)
    {
        // Only the three object fields are visited as children; Frame is a scalar and has no child
        // node.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_0, eventSource);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_1, backend);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_2, pending);
    }
    private void __StateVisit_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(__visitor);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, the type is not registered again.
        if (!__registry.Begin(typeof(SpcAudioClipRenderer))) return;
        __registry.Node<SpcAudioClipRenderer>(
            new("SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(__writer),
            __reader => new SpcAudioClipRenderer(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer(__visitor),
            null);
        __registry.List<AudioRequest>();
    }
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_0 = new("SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer", "eventSource");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_1 = new("SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer", "backend");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_2 = new("SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer", "pending");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_3 = new("SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer", "Frame");
	[SetsRequiredMembers]
	private SpcAudioClipRenderer(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(4);
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_0);
		eventSource = __reader.Read<AudioEventSource>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_1);
		backend = __reader.Read<ManagedSpcAudioBackend>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_2);
		pending = __reader.Read<List<AudioRequest>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_SpcAudioClipRenderer_3);
		Frame = __reader.ReadScalar<long>();
	}
	internal ManagedSpcPlayer Player => backend.Player;

    internal long Frame { get; private set; }

    /// <summary>
    /// A bank whose catalog definition has a data set queues a music data set change; a bank
    /// without one queues installation of the shared sounds. Nothing reaches the backend until the
    /// next frame step.
    /// </summary>
    internal void LoadBank(AudioBank bank) => pending.Add(AudioAssetCatalogDefinitions.Get(bank).DataSet is { } data ? new AudioRequest.ChangeMusicDataSet(data) : new AudioRequest.InstallSharedSounds());

    internal void PlayTrack(MusicTrack track) => pending.Add(new AudioRequest.PlayMusicTrack(track));

    internal void RequestSound(SoundEffectId sound) => pending.Add(new AudioRequest.RequestSound(sound));

    internal void RenderFrame(Span<short> native)
    {
        AudioFrameEvents events = NextFrame();
        backend.RenderNative(in events, native);
    }

    /// <summary>
    /// Same frame step as RenderFrame, including clearing the queue and counting the frame, but
    /// only the backend sequencer advances and no samples are produced.
    /// </summary>
    internal void AdvanceSequencerFrame()
    {
        AudioFrameEvents events = NextFrame();
        backend.AdvanceSequencer(in events);
    }

    private AudioFrameEvents NextFrame()
    {
        // All requests queued since the previous step are delivered together, then cleared so none
        // is delivered twice. For example, PlayTrack then RequestSound before one RenderFrame
        // gives one Advance call with both requests, and Frame goes from 0 to 1.
        IReadOnlyList<AudioEvent> events = eventSource.Advance(pending);
        pending.Clear();
        Frame++;
        return new(events);
    }
}
