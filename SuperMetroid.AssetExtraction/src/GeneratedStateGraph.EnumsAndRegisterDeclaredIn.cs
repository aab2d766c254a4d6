/*
 * Registers a fixed list of enum types with an IStateGraphRegistry, and routes a type name to one
 * of 39 numbered DeclaredIn methods. Enums0 makes one Enum call per type, passing a StateGraphName
 * built from that type's full name and a flag. RegisterDeclaredIn hashes the name with Bucket,
 * which is a 32-bit FNV-1a hash taken modulo 39, calls the DeclaredIn method with that number and
 * returns its answer unchanged. Neither method keeps state between calls. All effects go through
 * the registry argument, so the same registry object can be passed to both.
 */
using SuperMetroid.Core;
using System;
using System.Collections.Immutable;
namespace SuperMetroid.AssetExtraction
{
	public static partial class GeneratedStateGraph
	{
		/// <summary>
		/// Makes one registry.Enum call per listed type, in the order written, and returns nothing.
		/// The closed generic argument carries the type itself, and the StateGraphName carries its
		/// name as text. Adding an enum means adding one line with both parts. The string should
		/// match the type argument, since nothing here checks that they agree.
		/// </summary>
		private static void Enums0(IStateGraphRegistry __registry)
		{
			// Each name string is the namespace-qualified name of the generic argument, without
			// the global:: alias. The global:: prefix makes the compiler resolve the type from the
			// root namespace, so a nested namespace or type with the same name cannot capture it.
			__registry.Enum<global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePage>(new StateGraphName("SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePage"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterCommand>(new StateGraphName("SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterCommand"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.ComposedPixelKind>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.ComposedPixelKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSet>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSet"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.PngRowFilter>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.PngRowFilter"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.SpriteArtworkKind>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.SpriteArtworkKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.SpriteImageColours>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.SpriteImageColours"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.AudioBank>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.AudioBank"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.MusicTrackShape>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.MusicTrackShape"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKind>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperation>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperation"), false);
			// This is the only call in the list that passes true as the second argument. Every
			// other type here is registered with false.
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.BrrBlockEnd>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.BrrBlockEnd"), true);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.DspGlobalRegister>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.DspGlobalRegister"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.DspStereoSide>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.DspStereoSide"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceRegister>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceRegister"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommand>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommand"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControl>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControl"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.PitchEnvelopeDirection>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.PitchEnvelopeDirection"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlide>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlide"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlideForm>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlideForm"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryMode>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryMode"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcAllocationField>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcAllocationField"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary1Policy>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary1Policy"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary2Policy>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary2Policy"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary3Policy>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary3Policy"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicEffect>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicEffect"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectOpcode>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectOpcode"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundRequestAdmission>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundRequestAdmission"), false);
            // Band is a type nested in CrocomireColorCatalog. In the name string it is joined with
            // '+', the separator .NET uses in Type.FullName for nested types, while the type
            // argument uses C#'s '.'. The entries for Kind, GameOptionsLabelRow, ItemGraphic and
            // CueValueStepKind follow the same rule.
            __registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog.Band>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog+Band"), false);
            __registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPaletteSource>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPaletteSource"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorTarget>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorTarget"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTilePage>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTilePage"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Cartridge.CpuBusRegion>(new StateGraphName("SuperMetroid.AssetExtraction.Cartridge.CpuBusRegion"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Cartridge.SnesDmaSourceKind>(new StateGraphName("SuperMetroid.AssetExtraction.Cartridge.SnesDmaSourceKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Compression.SmCompressionCommand>(new StateGraphName("SuperMetroid.AssetExtraction.Compression.SmCompressionCommand"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.DuplicatePropertyScope>(new StateGraphName("SuperMetroid.AssetExtraction.DuplicatePropertyScope"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoStatuePalette>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoStatuePalette"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawner>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawner"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerShades>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerShades"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Artwork.WreckedShipPoweredPart>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.WreckedShipPoweredPart"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.ComposedEncounter>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.ComposedEncounter"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseSpecies>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseSpecies"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFloorSceneId>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFloorSceneId"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoLayer>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoLayer"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectTransfer>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectTransfer"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette.Kind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette+Kind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteId>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteId"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.CreditsInstruction>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.CreditsInstruction"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadSource>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadSource"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferKind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.FileSelectSlotField>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.FileSelectSlotField"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.FileSelectSlotPage>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.FileSelectSlotPage"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.FileSelectTextControl>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.FileSelectTextControl"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.GameOverTextControl>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.GameOverTextControl"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextElement>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextElement"), false);
            __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageCells.GameOptionsLabelRow>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageCells+GameOptionsLabelRow"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleState>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleState"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.LabelAttributes>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.LabelAttributes"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlas>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlas"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabel>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabel"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.TileInkDepth>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.TileInkDepth"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Fx.Artwork.CeresHazeColor>(new StateGraphName("SuperMetroid.AssetExtraction.Fx.Artwork.CeresHazeColor"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Hud.GameplayMessageRoutine>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageRoutine"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Installation.InstallerComponentKind>(new StateGraphName("SuperMetroid.AssetExtraction.Installation.InstallerComponentKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.AppearancePrecedence>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.AppearancePrecedence"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundDestination>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundDestination"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomBlockSet>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBlockSet"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomCharacterSet>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomCharacterSet"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions+ItemGraphic"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomObjectRunDirection>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectRunDirection"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomPaletteSet>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomPaletteSet"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.TileWordWriter>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.TileWordWriter"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.PlasmaGrowthStage>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.PlasmaGrowthStage"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.PlasmaWaveShape>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.PlasmaWaveShape"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientation>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientation"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.SamusAtmosphericPictures>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusAtmosphericPictures"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.SamusBodyHalf>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusBodyHalf"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.SamusBodyHalvesShown>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusBodyHalvesShown"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument.CueValueStepKind>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument+CueValueStepKind"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Video.BgCharacterSet>(new StateGraphName("SuperMetroid.AssetExtraction.Video.BgCharacterSet"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.Video.PpuLayoutRegion>(new StateGraphName("SuperMetroid.AssetExtraction.Video.PpuLayoutRegion"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamily>(new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamily"), false);
			__registry.Enum<global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameLayers>(new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameLayers"), false);
		}

		/// <summary>
		/// Returns whatever the chosen DeclaredIn method returns for this name and registry. Only
		/// that one method is called, so the result depends on the name's hash bucket. A null name
		/// throws a NullReferenceException inside Bucket before any DeclaredIn call, because
		/// foreach over a null string dereferences it.
		/// </summary>
		public static bool RegisterDeclaredIn(string name, IStateGraphRegistry registry)
		{
				// Bucket always yields a value from 0 to 38. Because of that, exactly one of the
				// 39 case arms runs for any non-null name.
				switch (Bucket(name))
				{
    				// Case k calls DeclaredIn k. For example, the one-character name "A" hashes to
    				// 3289118412, and 3289118412 % 39 is 21, so it is passed to DeclaredIn21. The
    				// empty string never enters the loop, so it keeps the starting value
    				// 2166136261, and 2166136261 % 39 is 16, which sends it to DeclaredIn16.
    				case 0: return DeclaredIn0(name, registry);
    				case 1: return DeclaredIn1(name, registry);
    				case 2: return DeclaredIn2(name, registry);
    				case 3: return DeclaredIn3(name, registry);
    				case 4: return DeclaredIn4(name, registry);
    				case 5: return DeclaredIn5(name, registry);
    				case 6: return DeclaredIn6(name, registry);
    				case 7: return DeclaredIn7(name, registry);
    				case 8: return DeclaredIn8(name, registry);
    				case 9: return DeclaredIn9(name, registry);
    				case 10: return DeclaredIn10(name, registry);
    				case 11: return DeclaredIn11(name, registry);
    				case 12: return DeclaredIn12(name, registry);
    				case 13: return DeclaredIn13(name, registry);
    				case 14: return DeclaredIn14(name, registry);
    				case 15: return DeclaredIn15(name, registry);
    				case 16: return DeclaredIn16(name, registry);
    				case 17: return DeclaredIn17(name, registry);
    				case 18: return DeclaredIn18(name, registry);
    				case 19: return DeclaredIn19(name, registry);
    				case 20: return DeclaredIn20(name, registry);
    				case 21: return DeclaredIn21(name, registry);
    				case 22: return DeclaredIn22(name, registry);
    				case 23: return DeclaredIn23(name, registry);
    				case 24: return DeclaredIn24(name, registry);
    				case 25: return DeclaredIn25(name, registry);
					case 26: return DeclaredIn26(name, registry);
    				case 27: return DeclaredIn27(name, registry);
    				case 28: return DeclaredIn28(name, registry);
    				case 29: return DeclaredIn29(name, registry);
    				case 30: return DeclaredIn30(name, registry);
    				case 31: return DeclaredIn31(name, registry);
    				case 32: return DeclaredIn32(name, registry);
    				case 33: return DeclaredIn33(name, registry);
    				case 34: return DeclaredIn34(name, registry);
    				case 35: return DeclaredIn35(name, registry);
    				case 36: return DeclaredIn36(name, registry);
    				case 37: return DeclaredIn37(name, registry);
    				case 38: return DeclaredIn38(name, registry);
    				// Bucket reduces its hash modulo 39 and so cannot produce a value outside the
    				// case labels above. This arm is therefore not reached by the current Bucket.
    				// If the modulus were raised without adding matching cases, the new buckets
    				// would fall through to here and return false.
    				default: return false;
				}
				}

		/// <summary>
		/// Maps a name to an integer in the range 0 to 38, using only the name's characters. Equal
		/// strings always land in the same bucket, and different names may share one. Changing the
		/// seed, the multiplier, the modulus or the order of the two steps moves names to other
		/// buckets. It would also change which DeclaredIn method each name reaches through
		/// RegisterDeclaredIn.
		/// </summary>
		private static int Bucket(string name)
		{
			// The multiplication is meant to wrap modulo 2^32. In a checked build context, without
			// this block, almost any non-empty name would overflow uint and throw an
			// OverflowException.
			unchecked
			{
				// 2166136261 (0x811C9DC5) and 16777619 are the standard 32-bit FNV offset basis
				// and FNV prime. XOR-ing before multiplying makes this the FNV-1a variant.
				uint h = 2166136261;
				foreach (char c in name)
				{
					// The XOR uses the whole 16-bit UTF-16 char value, not the bytes of an
					// encoding. For ASCII names the result equals byte-wise FNV-1a. For characters
					// above 0xFF the result differs from hashing the UTF-8 bytes. The hash is also
					// case-sensitive, so "a" and "A" usually fall in different buckets. Worked
					// step for "A" (65): 0x811C9DC5 ^ 0x41 = 0x811C9D84, and multiplying by
					// 16777619 with wraparound gives 0xC40BF6CC, which is 3289118412.
					h = (h ^ c) * 16777619;
				}
				// The remainder is taken on the unsigned value, so it lies between 0 and 38 and
				// the cast to int can never be negative. Taking % on a negative int would have
				// allowed negative buckets that no case arm matches. For example, 3289118412 % 39u
				// = 21, because 39 × 84336369 = 3289118391 and 3289118412 − 3289118391 = 21.
				return (int)(h % 39u);
			}
		}
	}
}
