/*
 * Holds one source audio bank as an immutable record. It carries the bank's name, music-table
 * index, nominal SNES address, thirty-two-entry track table, and lists of tracks, phrases,
 * programs, instruments and BRR samples. The record registers itself with a state graph registry,
 * passing a writer, a reader-based factory and a visitor for the type, plus a sequence entry for
 * each list element type. Writing emits the nine constructor arguments in parameter order and then
 * the nine property values. The reader side builds a new instance through a constructor that takes
 * the reader. Of the primary constructor's arguments, only DataIndex is checked, through
 * Ensure.BetweenInclusive with bounds 0 and byte.MaxValue (255).
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Carries one canonical source bank and its associated music and SFX instruments.
/// </summary>
/// <param name="Name">Stable bank name.</param>
/// <param name="DataIndex">Music metadata-table index for music banks, or zero.</param>
/// <param name="SnesAddress">Nominal SNES source address.</param>
/// <param name="TrackPointers">Canonical thirty-two-entry track table.</param>
/// <param name="MusicTracks">Source track descriptors.</param>
/// <param name="MusicPhrases">Source phrase descriptors.</param>
/// <param name="MusicPrograms">Source program descriptors.</param>
/// <param name="Instruments">Source instruments in patch order.</param>
/// <param name="Samples">Source BRR samples in address order.</param>
public sealed partial record AudioBankMetadata(
    string Name,
    int DataIndex,
    int SnesAddress,
    IReadOnlyList<ushort> TrackPointers,
    IReadOnlyList<AudioMusicTrackMetadata> MusicTracks,
    IReadOnlyList<AudioMusicPhraseMetadata> MusicPhrases,
    IReadOnlyList<AudioMusicProgramMetadata> MusicPrograms,
    IReadOnlyList<AudioInstrumentMetadata> Instruments,
    IReadOnlyList<AudioSampleMetadata> Samples)
    : IStateGraphNode
{
    /// <summary>
    /// Stable bank name.
    /// </summary>
    public string Name { get; init; } = Name;

    /// <summary>
    /// Nominal SNES source address.
    /// </summary>
    public int SnesAddress { get; init; } = SnesAddress;

    /// <summary>
    /// Canonical thirty-two-entry track table.
    /// </summary>
    public IReadOnlyList<ushort> TrackPointers { get; init; } = TrackPointers;

    /// <summary>
    /// Source track descriptors.
    /// </summary>
    public IReadOnlyList<AudioMusicTrackMetadata> MusicTracks { get; init; } = MusicTracks;

    /// <summary>
    /// Source phrase descriptors.
    /// </summary>
    public IReadOnlyList<AudioMusicPhraseMetadata> MusicPhrases { get; init; } = MusicPhrases;

    /// <summary>
    /// Source program descriptors.
    /// </summary>
    public IReadOnlyList<AudioMusicProgramMetadata> MusicPrograms { get; init; } = MusicPrograms;

    /// <summary>
    /// Source instruments in patch order.
    /// </summary>
    public IReadOnlyList<AudioInstrumentMetadata> Instruments { get; init; } = Instruments;

    /// <summary>
    /// Source BRR samples in address order.
    /// </summary>
    public IReadOnlyList<AudioSampleMetadata> Samples { get; init; } = Samples;

    /// <summary>
    /// Music metadata-table index for music banks, or zero.
    /// </summary>
    public int DataIndex { get; init; } = Ensure.BetweenInclusive(0, byte.MaxValue, DataIndex, nameof(DataIndex));

    /// <summary>
    /// This is an explicit interface member, so registration is reached either through an
    /// IStateGraphNode reference or by calling the static __StateRegister directly; both paths do
    /// the same work.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    /// <summary>
    /// The lambdas passed below are static, so they capture nothing and act only on the value,
    /// writer, reader or visitor they receive.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin decides whether registration goes ahead. When it returns false, nothing below
        // runs: neither the node nor any of the six sequence types is registered.
        if (!__registry.Begin(typeof(AudioBankMetadata)))
            return;

        // The node name is a literal string, so it does not follow a rename of the record or its
        // namespace.
        __registry.Node<AudioBankMetadata>(
            new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata"),
            static (__writer, __value) =>
            {
                // Writing uses the restore-order form, which emits the constructor-argument block
                // first and the property block second.
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(__writer);
            },
            static __reader => new AudioBankMetadata(__reader, default(StateGraphRestore)),
            static (__value, __visitor) =>
            {
                // Visiting goes through the wrapper method, which forwards to the own-members
                // visit.
                __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(__visitor);
            });
        // Each list property has its element type registered as a sequence; ushort covers the
        // entries of TrackPointers.
        __registry.Sequence<ushort>();
        // The remaining five calls match MusicTracks, MusicPhrases, MusicPrograms, Instruments and
        // Samples, in declaration order.
        __registry.Sequence<AudioMusicTrackMetadata>();
        __registry.Sequence<AudioMusicPhraseMetadata>();
        __registry.Sequence<AudioMusicProgramMetadata>();
        __registry.Sequence<AudioInstrumentMetadata>();
        __registry.Sequence<AudioSampleMetadata>();
    }
    /// <summary>
    /// Descriptors 0 to 8 name the nine properties in declaration order. This puts DataIndex last,
    /// because its property is declared after the lists.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_0 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "Name");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_1 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "SnesAddress");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_2 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "TrackPointers");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_3 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "MusicTracks");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_4 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "MusicPhrases");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_5 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "MusicPrograms");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_6 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "Instruments");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_7 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "Samples");

    /// <summary>
    /// DataIndex is index 8 here but second among the constructor-argument descriptors below, so
    /// the two numberings are not interchangeable.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_8 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "DataIndex");

    /// <summary>
    /// Argument descriptors wrap each name in parentheses, which makes each one differ from the
    /// property descriptor of the same name. They follow the primary constructor's parameter order.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_0 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(Name)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_1 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(DataIndex)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_2 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(SnesAddress)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_3 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(TrackPointers)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_4 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(MusicTracks)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_5 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(MusicPhrases)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_6 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(MusicPrograms)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_7 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(Instruments)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_8 = new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata", "(Samples)");

    /// <summary>
    /// Writes the nine property values, each preceded by its descriptor, in descriptor order 0 to
    /// 8.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(IStateGraphWriter __writer)
    {
        // The count passed here equals the nine descriptor-and-value pairs that follow, so keep
        // the two in step when adding or removing a property.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_0);
        __writer.Write(Name);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_1);
        // Int members go through WriteScalar, while the string and the lists go through Write.
        __writer.WriteScalar(SnesAddress);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_2);
        __writer.Write(TrackPointers);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_3);
        __writer.Write(MusicTracks);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_4);
        __writer.Write(MusicPhrases);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_5);
        __writer.Write(MusicPrograms);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_6);
        __writer.Write(Instruments);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_7);
        __writer.Write(Samples);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_8);
        // DataIndex is written last in this block, matching its descriptor index 8.
        __writer.WriteScalar(DataIndex);
    }

    /// <summary>
    /// Emits two blocks of nine: first the constructor arguments, then the property values through
    /// the own-members writer, so every value appears twice. For example, a bank with DataIndex 3
    /// writes 3 second under (DataIndex) and again ninth under DataIndex.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(IStateGraphWriter __writer)
    {
        // This count covers only the argument block; the property block declares its own count of
        // nine when it starts.
        __writer.Fields(9);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_0);
        __writer.Write(Name);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_1);
        // DataIndex comes second here because the primary constructor takes it second, unlike its
        // last place in the property block.
        __writer.WriteScalar(DataIndex);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_2);
        __writer.WriteScalar(SnesAddress);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_3);
        __writer.Write(TrackPointers);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_4);
        __writer.Write(MusicTracks);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_5);
        __writer.Write(MusicPhrases);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_6);
        __writer.Write(MusicPrograms);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_7);
        __writer.Write(Instruments);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_8);
        __writer.Write(Samples);
        // Appends the property block after the arguments; without this call the output would hold
        // only the argument block.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(__writer);
    }

    /// <summary>
    /// Visits Name and the six list members. SnesAddress and DataIndex, descriptors 1 and 8, are
    /// ints and are not passed to the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(IStateGraphVisitor __visitor)
    {
        // Name is the only non-list child; it is visited under the property descriptor, not the
        // parenthesized argument descriptor.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_0, Name);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_2, TrackPointers);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_3, MusicTracks);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_4, MusicPhrases);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_5, MusicPrograms);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_6, Instruments);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata_7, Samples);
    }

    /// <summary>
    /// Forwards to the own-members visit and adds nothing of its own.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(IStateGraphVisitor __visitor)
        => __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_AudioBankMetadata(__visitor);
}
