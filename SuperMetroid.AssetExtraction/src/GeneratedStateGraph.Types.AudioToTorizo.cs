/*
 * Registers a fixed set of audio and boss-artwork types with one state-graph registry by calling
 * each type's static __StateRegister hook in turn. The work sits in a single private method of the
 * static partial class GeneratedStateGraph, so it runs only when other code in that class calls it
 * and supplies the registry. Control runs straight down the list with no branching, and every hook
 * receives the same registry reference, so whatever the hooks leave behind builds up in that one
 * object. An exception thrown by any hook ends the method at that call, and the calls after it do
 * not run.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Hands the same registry to the static __StateRegister hook of every audio and boss-artwork
    /// type below, one call per type. The calls run unconditionally and in written order, so each
    /// call to this method registers every listed type once more. This method does no null check on
    /// the registry; it passes the reference straight through. Because the method is private, only
    /// code inside GeneratedStateGraph can reach it.
    /// </summary>
    private static void Types1(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The list is grouped by namespace, and a nested namespace comes before its parent:
        // Audio.Synthesis before Audio, and each boss's Artwork namespace before the boss
        // namespace itself. Within a group the type names run alphabetically, ignoring case. A new
        // type should go at its sorted place so the list stays easy to compare against the types
        // that exist.
        SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperationKeys.__StateRegister(__registry);
        // AudioSoundProgramMetadata follows AudioSoundOperationKeys because the two names agree
        // through "AudioSound" and then P sorts after O.
        SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundProgramMetadata.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.AudioUploadManifestEntry.__StateRegister(__registry);
        // The three Dsp entries follow the Audio ones because D sorts after A, and among
        // themselves they order by the letter after "Dsp": B, F, then V.
        SuperMetroid.AssetExtraction.Audio.Synthesis.DspBrrLayout.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.DspFlags.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceMask.__StateRegister(__registry);
        // ExtractedAudioAssetCatalog and ExtractedAudioAssetParts share the prefix
        // "ExtractedAudioAsset", so C against P decides which comes first.
        SuperMetroid.AssetExtraction.Audio.Synthesis.ExtractedAudioAssetCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.ExtractedAudioAssetParts.__StateRegister(__registry);
        // GaussianTaps is the only name in this group that starts with G, so it falls between the
        // Extracted entries and the Managed entries.
        SuperMetroid.AssetExtraction.Audio.Synthesis.GaussianTaps.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedPcmSample.__StateRegister(__registry);
        // ManagedPcmSampleBank follows ManagedPcmSample because a name that is a prefix of a
        // longer one sorts first. The same rule puts SpcRam ahead of SpcRamWords further down.
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedPcmSampleBank.__StateRegister(__registry);
        // ManagedSnesDsp, ManagedSpcPlayer and the other Managed types here register like any
        // other entry. Their place in the list comes from the name ordering alone and does not
        // mark a setup dependency.
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSnesDsp.__StateRegister(__registry);
        // ManagedSnesDsp comes before every ManagedSpc entry since "Sn" sorts before "Sp". The
        // ManagedSpc names then follow the word after that prefix: AudioBackend, MusicChannel,
        // Player, SoundChannel, SoundLibrary, SoundOwnership.
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcAudioBackend.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcMusicChannel.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcPlayer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundChannel.__StateRegister(__registry);
        // The three ManagedSpcSound entries share "ManagedSpcSound", and the next letters C, L and
        // O set their order.
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundLibrary.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundOwnership.__StateRegister(__registry);
        // MusicPortCommands precedes MusicTrackControls because P sorts before T, and both come
        // after the Managed block because "Mu" follows "Ma".
        SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommands.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControls.__StateRegister(__registry);
        // PanVolumePair and PcmLoopEntry first differ at their second letter, where a sorts before
        // c.
        SuperMetroid.AssetExtraction.Audio.Synthesis.PanVolumePair.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.PcmLoopEntry.__StateRegister(__registry);
        // All the SnesDsp entries precede SoundDefinitionMetadata because "Sn" sorts before "So".
        // Within them, the letter after "SnesDsp" gives the order: C, G, R, T, V.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspControls.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspGlobalControls.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspRegisterLayout.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspTables.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspVoiceControls.__StateRegister(__registry);
        // The Sound entries split on the letter after "Sound": D, then E, then L. The three
        // SoundEffect...Shape names then order by I, N and O.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SoundDefinitionMetadata.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectNoteShape.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape.__StateRegister(__registry);
        // SoundLibraryAllocation comes before SoundLibrarySetup, A before S. Every Spc entry below
        // follows all the Sound entries because "Sp" sorts after "So".
        SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibrarySetup.__StateRegister(__registry);
        // SpcDefinitionUploads precedes the SpcDriver entries: after "SpcD" the next letters are e
        // and r, and e comes first.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDefinitionUploads.__StateRegister(__registry);
        // The SpcDriver entries order by the word after "SpcDriver": Bytes, Definitions, Snapshot,
        // Wrap.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverBytes.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverSnapshot.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverWrap.__StateRegister(__registry);
        // SpcFixedPoint follows the SpcDriver block because F sorts after D, and
        // SpcInstrumentRecord then follows by I.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcFixedPoint.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord.__StateRegister(__registry);
        // The SpcMusic entries order by the letter after "SpcMusic": CutKey, DefinitionBundle,
        // DefinitionCodec, EffectKeys, Sequencer, Tables. Bundle comes before Codec at their first
        // differing letter.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicEffectKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicSequencer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicTables.__StateRegister(__registry);
        // The SpcRam entries follow SpcMusicTables because R sorts after M, and they precede the
        // SpcSound entries because "SpcR" sorts before "SpcS".
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcRam.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcRamWords.__StateRegister(__registry);
        // The SpcSoundEffect entries run Definitions, Image, ProgramCodec, Tables. The remaining
        // SpcSound names follow with Libraries, PolicyCodec and StreamDefinitions, since E sorts
        // before L, P and S.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectImage.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectProgramCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectTables.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundLibraries.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundPolicyCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundStreamDefinitions.__StateRegister(__registry);
        // SpcVoices ends the Synthesis group. A new Synthesis type that sorts after it goes
        // directly below this call and above the first parent Audio entry.
        SuperMetroid.AssetExtraction.Audio.Synthesis.SpcVoices.__StateRegister(__registry);
        // This is the parent Audio namespace. It follows its Synthesis sub-namespace under the
        // nested-first arrangement used throughout, and it too is sorted alphabetically within
        // itself.
        SuperMetroid.AssetExtraction.Audio.AudioAssetCatalogDefinitions.__StateRegister(__registry);
        // The AudioClip entries split on E and M. Both follow AudioAssetCatalogDefinitions because
        // the letter after "Audio" is A there and C here.
        SuperMetroid.AssetExtraction.Audio.AudioClipExporter.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.AudioClipManifest.__StateRegister(__registry);
        // AudioUploadAssetDefinition precedes AudioUploadSourceDefinitions: after the shared
        // "AudioUpload" prefix, A sorts before S.
        SuperMetroid.AssetExtraction.Audio.AudioUploadAssetDefinition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.AudioUploadSourceDefinitions.__StateRegister(__registry);
        // BrrExtractionLimits precedes BrrHistory, E before H, and ChannelLoop and
        // DriverTempoBeats then follow by their first letters.
        SuperMetroid.AssetExtraction.Audio.BrrExtractionLimits.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.BrrHistory.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.ChannelLoop.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.DriverTempoBeats.__StateRegister(__registry);
        // The Installed entries order by the word after "Installed": AudioClips, ClipAudioLibrary,
        // ClipFiles, LoopingSoundEffect, LoopingSoundEffectLayer, OneShotSoundEffect,
        // SoundEffectClip and the two Shape names.
        SuperMetroid.AssetExtraction.Audio.InstalledAudioClips.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.InstalledClipAudioLibrary.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.InstalledClipFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.InstalledLoopingSoundEffect.__StateRegister(__registry);
        // InstalledLoopingSoundEffectLayer follows InstalledLoopingSoundEffect because the shorter
        // name is a prefix of the longer one.
        SuperMetroid.AssetExtraction.Audio.InstalledLoopingSoundEffectLayer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.InstalledOneShotSoundEffect.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectClip.__StateRegister(__registry);
        // InstalledSoundEffectSetShape comes before InstalledSoundEffectShape because "SetShape"
        // sorts before "Shape" when compared letter by letter.
        SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectSetShape.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectShape.__StateRegister(__registry);
        // InstrumentSampleFormat follows every Installed entry: "Installed" and "Instrument" first
        // differ at their fifth letter, where a sorts before r.
        SuperMetroid.AssetExtraction.Audio.InstrumentSampleFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.LowHealthPriorityPair.__StateRegister(__registry);
        // LowHealthPriorityPair comes before the MusicTrack entries, L before M. Those entries
        // then order by Analysis, Numbers, Period, Rendering.
        SuperMetroid.AssetExtraction.Audio.MusicTrackAnalysis.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.MusicTrackNumbers.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.MusicTrackPeriod.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.MusicTrackRendering.__StateRegister(__registry);
        // PcmSamples precedes PcmWaveFile, S before W.
        SuperMetroid.AssetExtraction.Audio.PcmSamples.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.PcmWaveFile.__StateRegister(__registry);
        // SoundEffectCommandDefinitions comes before SoundEffectCommands: after
        // "SoundEffectCommand" the next letters are D and s, and D sorts first whether or not case
        // is ignored.
        SuperMetroid.AssetExtraction.Audio.SoundEffectCommandDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SoundEffectCommands.__StateRegister(__registry);
        // The remaining SoundEffect entries follow the word after "SoundEffect": IdJsonConverter,
        // Observer, ProgramScan, Rendering, RoomStateDefinitions, Span.
        SuperMetroid.AssetExtraction.Audio.SoundEffectIdJsonConverter.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SoundEffectObserver.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan.__StateRegister(__registry);
        // SoundEffectRendering precedes SoundEffectRoomStateDefinitions because, after
        // "SoundEffectR", e sorts before o.
        SuperMetroid.AssetExtraction.Audio.SoundEffectRendering.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SoundEffectRoomStateDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SoundEffectSpan.__StateRegister(__registry);
        // SoundLibraryNumbers follows the SoundEffect entries because L sorts after E, and the Spc
        // entries come next because "Sp" sorts after "So".
        SuperMetroid.AssetExtraction.Audio.SoundLibraryNumbers.__StateRegister(__registry);
        // The four Spc entries here order by the letter after "Spc": A, A, S, U. The two A names
        // split later, on "AudioAsset" against "AudioClip".
        SuperMetroid.AssetExtraction.Audio.SpcAudioAssetExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SpcSampleExtractionDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Audio.SpcUploadStreamReader.__StateRegister(__registry);
        // TempoChange ends the parent Audio group, so an Audio type that sorts after it goes
        // directly below this call and above the Bosses entries.
        SuperMetroid.AssetExtraction.Audio.TempoChange.__StateRegister(__registry);
        // Boss types start here. The shared Bosses.Artwork namespace comes first, and then each
        // boss follows in alphabetical order, with its Artwork namespace ahead of its own.
        SuperMetroid.AssetExtraction.Bosses.Artwork.BossSpriteFrameDefinitions.__StateRegister(__registry);
        // Botwoon's only entries are these two in its Artwork namespace, so no call for the
        // Botwoon namespace itself follows. ColorCatalog before ColorFormat, C before F, is a
        // pairing that repeats for most bosses below.
        SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork.BotwoonColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork.BotwoonColorFormat.__StateRegister(__registry);
        // Crocomire's Artwork entries order by the word after "Crocomire": BodyVisualDefinitions,
        // ColorCatalog, ColorFormat, MeltBands, SkeletonVisualDefinitions.
        SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireBodyVisualDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireMeltBands.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireSkeletonVisualDefinitions.__StateRegister(__registry);
        // CrocomireColorDefinitions opens the parent Crocomire namespace, which restarts its own
        // alphabetical run once the Artwork entries end.
        SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireColorDefinitions.__StateRegister(__registry);
        // CrocomireSkeletonArtwork sits in the Crocomire namespace itself rather than in
        // Crocomire.Artwork, so it belongs after the Artwork group.
        SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireSkeletonArtwork.__StateRegister(__registry);
        // CrocomireSkeletonCharacterDefinitions follows CrocomireSkeletonArtwork, C after A.
        SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireSkeletonCharacterDefinitions.__StateRegister(__registry);
        // DraygonColorCatalog is named through the Bosses namespace itself, not
        // Bosses.Draygon.Artwork. Its call is placed beside the two entries from the Draygon
        // namespaces.
        SuperMetroid.AssetExtraction.Bosses.DraygonColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Draygon.Artwork.DraygonColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Draygon.DraygonColorDefinitions.__StateRegister(__registry);
        // KraidColorCatalog, KraidColorFormat and KraidColors all share "KraidColor", and the next
        // letters C, F and s set their order.
        SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColors.__StateRegister(__registry);
        // KraidEyeColourDocument and KraidEyeColourFile split on D and F. The same order of
        // Document, then Extractor, then File repeats for every such set below.
        SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidEyeColourDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidEyeColourFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidFootVisualDefinitions.__StateRegister(__registry);
        // KraidHealthSequenceBand and KraidPalettes are the only entries in the parent Kraid
        // namespace, and they follow its Artwork group.
        SuperMetroid.AssetExtraction.Bosses.Kraid.KraidHealthSequenceBand.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPalettes.__StateRegister(__registry);
        // MotherBrain holds the largest group. Its Artwork namespace runs through
        // ZebetiteColorFormat, and the parent namespace then starts again from
        // BabyMetroidColorDefinitions.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorCatalog.__StateRegister(__registry);
        // The BabyMetroidColor entries precede the BabyMetroidCutscene entries because "Co" sorts
        // before "Cu", and each pair then splits on Catalog against Format.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorFormat.__StateRegister(__registry);
        // InstalledMotherBrainRainbowPalette sorts by its leading I, so it falls between the
        // BabyMetroid names and the MotherBrain names.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.InstalledMotherBrainRainbowPalette.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainBodyFrameDefinitions.__StateRegister(__registry);
        // MotherBrainCorpseRotRow precedes MotherBrainCorpseSheet, R before S.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainCorpseRotRow.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainCorpseSheet.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainDeathColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainDeathColorFormat.__StateRegister(__registry);
        // MotherBrainDeathFadeStage follows the two DeathColor entries because F sorts after C.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainDeathFadeStage.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainHealthPalettePresentation.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRainbowPaletteGeometry.__StateRegister(__registry);
        // The RoomColor entries split on F, G and P. MotherBrainRoomColours follows them because,
        // after "MotherBrainRoomColo", r sorts before u.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorGeometry.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorPresentation.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColours.__StateRegister(__registry);
        // MotherBrainSpecialSheetPlacement comes before the SpecialSprite entries because "Sh"
        // sorts before "Sp".
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSheetPlacement.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteArtworkCatalog.__StateRegister(__registry);
        // MotherBrainSpecialSprites is placed before MotherBrainSpecialSpriteSheetDefinition. The
        // names agree up to "Sprite", then match case-insensitively on the next "s"/"S", and the
        // shorter name ends first. A case-sensitive sort would swap these two.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSprites.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteSheetDefinition.__StateRegister(__registry);
        // MotherBrainSpecialSpriteSheetDefinitions follows the singular form because that name is
        // its prefix.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteSheetDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.ZebetiteColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.ZebetiteColorFormat.__StateRegister(__registry);
        // The parent namespace repeats the BabyMetroid pattern in sorted order: ColorDefinitions,
        // ColorDocument, ColorFile, then CutsceneColorDocument and CutsceneColorFile.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidCutsceneColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidCutsceneColorFile.__StateRegister(__registry);
        // MotherBrainBeamColour comes before MotherBrainBody because "Be" sorts before "Bo". Its
        // Document, Extractor, File order comes from D, E and F, and that set repeats for
        // DeathColor, HealthPalette, RainbowPalette and RoomColor.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourFile.__StateRegister(__registry);
        // The BodyBg2Frame entries precede MotherBrainBodyColoursDocument because, after
        // "MotherBrainBody", B sorts before C.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyColoursDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteFile.__StateRegister(__registry);
        // MotherBrainRainbowPaletteFrameDocument follows MotherBrainRainbowPaletteFile: both
        // continue with F, and then i sorts before r.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteFrameDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomColorExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomColorFile.__StateRegister(__registry);
        // MotherBrainRoomFlashSourceDefinitions follows the RoomColor set because "Co" sorts
        // before "Fl".
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomFlashSourceDefinitions.__StateRegister(__registry);
        // The two Zebetite entries end the MotherBrain group because Z sorts after M.
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.ZebetiteColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.MotherBrain.ZebetiteColorFile.__StateRegister(__registry);
        // Phantoon, like Botwoon, has entries only in its Artwork namespace.
        SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork.PhantoonColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork.PhantoonColorFormat.__StateRegister(__registry);
        // Ridley has two sets of entries, Ceres and Norfair, that share one namespace pair. Both
        // sets are ordered alphabetically together instead of being kept apart.
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresBabyShadeColours.__StateRegister(__registry);
        // The Ceres entries come before the Norfair entries because C sorts before N. Within
        // Ceres, "BabyShade" precedes "Ridley" because B sorts before R.
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyColorFormat.__StateRegister(__registry);
        // The CeresRidleyFloor pair follows the CeresRidleyColor pair, C before F, and
        // GetawayBoostDelayFormat and RetreatColours follow by G and R.
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyFloorColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelayFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyRetreatColours.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.NorfairRidleyColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.NorfairRidleyColorFormat.__StateRegister(__registry);
        // CeresBabyCartridgeShades precedes CeresBabyShadeColorsDocument because, after
        // "CeresBaby", C sorts before S.
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyCartridgeShades.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyShadeColorsDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorFile.__StateRegister(__registry);
        // CeresRidleyGetawayBoostDelayDocument precedes CeresRidleyGetawayBoostDelayFiles, D
        // before F.
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyGetawayBoostDelayDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyGetawayBoostDelayFiles.__StateRegister(__registry);
        // The CeresRidleyMode7Color entries follow the GetawayBoostDelay entries because M sorts
        // after G, and they keep the Document, Extractor, File order.
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyMode7ColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyMode7ColorExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyMode7ColorFile.__StateRegister(__registry);
        // The Norfair entries end the Ridley parent namespace and follow all the Ceres entries
        // because N sorts after C.
        SuperMetroid.AssetExtraction.Bosses.Ridley.NorfairRidleyColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.Ridley.NorfairRidleyColorFile.__StateRegister(__registry);
        // SporeSpawn has entries only in its Artwork namespace, and it sits before Torizo because
        // S sorts before T.
        SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork.SporeSpawnColorCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork.SporeSpawnColorFormat.__StateRegister(__registry);
        // Torizo has only this one entry, and it lives directly in the Torizo namespace. It is the
        // last call, so it runs only after every entry above it has returned without throwing.
        SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoLookUpload.__StateRegister(__registry);
    }
}
