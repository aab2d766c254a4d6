/*
 * Looks up a fully qualified type name and runs the one call that registers that type with an
 * IStateGraphRegistry. The work is split over two private lookups in this part of the partial
 * GeneratedStateGraph class. Each lookup is a string switch. A listed name triggers exactly one
 * registration and returns true. Any other name, including null, falls to the default branch and
 * returns false. Class-style types register themselves through their own static __StateRegister
 * method, which receives the registry; the enum types are registered directly through the
 * registry's generic Enum method.
 */
using System;
using SuperMetroid.Core;
namespace SuperMetroid.AssetExtraction
{
    public static partial class GeneratedStateGraph
    {
        /// <summary>
        /// Returns true only when name exactly equals one of the case strings below. A C# string
        /// switch compares with ordinal, case-sensitive equality, so a name that differs only in
        /// letter case, or has surrounding whitespace, is not recognised and returns false. The
        /// registry is passed unchanged to whichever registration runs. The @ prefix only marks a
        /// verbatim identifier; the parameter is simply named __registry.
        /// </summary>
        private static bool DeclaredIn24(string name, IStateGraphRegistry @__registry)
        {
            // Case order does not affect which branch runs, and the compiler rejects a repeated
            // case string within one switch, so each name has at most one branch here. For
            // example, "SuperMetroid.AssetExtraction.Artwork.InkRange" runs only
            // InkRange.__StateRegister and returns true without touching any other listed type.
            switch (name)
            {
                // Each class-style branch pairs a string literal with a direct reference to the
                // same type. Renaming or moving the type breaks the reference at compile time, but
                // the literal does not follow it. Both halves must be updated together, or a
                // lookup by the new name falls through to default.
                case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterDocument": SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterDocument.__StateRegister(@__registry); return true;
                // Type names here use both the Colour and Color spellings. The literal must carry
                // whichever spelling the type actually has, because "ImageColorGroups" would not
                // match this case.
                case "SuperMetroid.AssetExtraction.Artwork.ImageColourGroups": SuperMetroid.AssetExtraction.Artwork.ImageColourGroups.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.InkRange": SuperMetroid.AssetExtraction.Artwork.InkRange.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetCanvas": SuperMetroid.AssetExtraction.Artwork.SpriteSheetCanvas.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.StoredPictureDocument": SuperMetroid.AssetExtraction.Artwork.StoredPictureDocument.__StateRegister(@__registry); return true;
                // The full dotted path is the key, not the short type name. Passing "GaussianTaps"
                // alone matches nothing and returns false, even though a type of that name is
                // registered on the next line.
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata": SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.GaussianTaps": SuperMetroid.AssetExtraction.Audio.Synthesis.GaussianTaps.__StateRegister(@__registry); return true;
                // Deeper namespaces such as Bosses.MotherBrain.Artwork still form one literal. The
                // switch does no prefix or suffix matching, so a partial path like
                // "Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorFormat" returns false.
                case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorFormat": SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorFormat.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyRetreatColours": SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyRetreatColours.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.CrocomireColorDocument": SuperMetroid.AssetExtraction.Bosses.CrocomireColorDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameCatalog": SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameCatalog.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.PhantoonColorDocument": SuperMetroid.AssetExtraction.Bosses.PhantoonColorDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.ArmCannonTileSourceDefinitions": SuperMetroid.AssetExtraction.CartridgeTables.ArmCannonTileSourceDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.BotwoonSourceDefinitions": SuperMetroid.AssetExtraction.CartridgeTables.BotwoonSourceDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.ProjectileSpriteCartridgeLayout": SuperMetroid.AssetExtraction.CartridgeTables.ProjectileSpriteCartridgeLayout.__StateRegister(@__registry); return true;
                // Every branch ends in its own return true. Control never falls through into a
                // neighbouring case, so one call performs at most one registration from this list.
                case "SuperMetroid.AssetExtraction.Enemies.EncounterLookCombination": SuperMetroid.AssetExtraction.Enemies.EncounterLookCombination.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryColorDefinitions": SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryColorDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePlacedFrame": SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePlacedFrame.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileProgramFrameDefinitions": SuperMetroid.AssetExtraction.Enemies.EnemyProjectileProgramFrameDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrames": SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrames.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyVariantDocument": SuperMetroid.AssetExtraction.Enemies.EnemyVariantDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetDefinition": SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetDefinition.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetPlan": SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetPlan.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionMapFormat": SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionMapFormat.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer": SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramLayout": SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramLayout.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPatchDocument": SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPatchDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlasJsonConverter": SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlasJsonConverter.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelDocument": SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentPageLayout": SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentPageLayout.__StateRegister(@__registry); return true;
                // Fx.Artwork and Fx.PaletteFx entries sit next to each other but are separate
                // keys. Only the exact namespace written in each literal is accepted.
                case "SuperMetroid.AssetExtraction.Fx.Artwork.RoomPaletteFxPresentation": SuperMetroid.AssetExtraction.Fx.Artwork.RoomPaletteFxPresentation.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.BeaconPaletteFxColorDefinitions": SuperMetroid.AssetExtraction.Fx.PaletteFx.BeaconPaletteFxColorDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.BrinstarBlueSporePaletteFxColorDefinitions": SuperMetroid.AssetExtraction.Fx.PaletteFx.BrinstarBlueSporePaletteFxColorDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PlanetZebesTextPaletteFxColorDefinitions": SuperMetroid.AssetExtraction.Fx.PaletteFx.PlanetZebesTextPaletteFxColorDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.WreckedShipGreenLightPaletteFxColorDefinitions": SuperMetroid.AssetExtraction.Fx.PaletteFx.WreckedShipGreenLightPaletteFxColorDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendFile": SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendFile.__StateRegister(@__registry); return true;
                // The Rooms branches follow the same shape as the rest. Adding a new type means
                // one more case line that pairs its full-name literal with a call to its
                // __StateRegister, placed before the default branch.
                case "SuperMetroid.AssetExtraction.Rooms.RoomBlockSheetComposer": SuperMetroid.AssetExtraction.Rooms.RoomBlockSheetComposer.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomBlockWriter": SuperMetroid.AssetExtraction.Rooms.RoomBlockWriter.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileDefinition": SuperMetroid.AssetExtraction.Rooms.RoomMetatileDefinition.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomObjectBombTorizoHandVisualFiles": SuperMetroid.AssetExtraction.Rooms.RoomObjectBombTorizoHandVisualFiles.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomTilesetCharacterDefinitions": SuperMetroid.AssetExtraction.Rooms.RoomTilesetCharacterDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.StraddledTerrainDocument": SuperMetroid.AssetExtraction.Rooms.StraddledTerrainDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.XrayRoomOverlaySourceDefinitions": SuperMetroid.AssetExtraction.Rooms.XrayRoomOverlaySourceDefinitions.__StateRegister(@__registry); return true;
                // Worked example of the split between the two lookups:
                // "SuperMetroid.AssetExtraction.Samus.BeamPaletteDocument" returns true from
                // DeclaredIn24, but the same string returns false from DeclaredIn25 because it is
                // not listed there.
                case "SuperMetroid.AssetExtraction.Samus.BeamPaletteDocument": SuperMetroid.AssetExtraction.Samus.BeamPaletteDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.ChargeFlarePlacementExtractor": SuperMetroid.AssetExtraction.Samus.ChargeFlarePlacementExtractor.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.CrystalFlashColorFile": SuperMetroid.AssetExtraction.Samus.CrystalFlashColorFile.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusBodyDecoded": SuperMetroid.AssetExtraction.Samus.SamusBodyDecoded.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusBodyPictureKey": SuperMetroid.AssetExtraction.Samus.SamusBodyPictureKey.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorFile": SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorFile.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusOverreadFormat": SuperMetroid.AssetExtraction.Samus.SamusOverreadFormat.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusSuitColorExtractor": SuperMetroid.AssetExtraction.Samus.SamusSuitColorExtractor.__StateRegister(@__registry); return true;
                // Video.BgArtworkIdentity and Video.PpuLayoutCell are the last class-style
                // entries; the enum branches come after them. This grouping is only for reading,
                // since case order has no effect.
                case "SuperMetroid.AssetExtraction.Video.BgArtworkIdentity": SuperMetroid.AssetExtraction.Video.BgArtworkIdentity.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Video.PpuLayoutCell": SuperMetroid.AssetExtraction.Video.PpuLayoutCell.__StateRegister(@__registry); return true;
                // Enum types get no __StateRegister call. Instead, the registry's Enum method is
                // called with the enum as its type argument and a StateGraphName built from the
                // same full name. Array.Empty<Type>() supplies a zero-length Type array from one
                // cached instance, so nothing new is allocated per call. The trailing false is
                // passed as is; its meaning belongs to the registry.
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary2Policy": @__registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary2Policy>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary2Policy", Array.Empty<Type>()), false); return true;
                // The case label and the string inside StateGraphName are two separate literals
                // that must both equal the enum's full name. If they drifted apart, the name used
                // to look the type up and the name it is registered under would no longer agree.
                case "SuperMetroid.AssetExtraction.Samus.SamusAtmosphericPictures": @__registry.Enum<SuperMetroid.AssetExtraction.Samus.SamusAtmosphericPictures>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusAtmosphericPictures", Array.Empty<Type>()), false); return true;
                // An unlisted name, an empty string or a null name ends here. No registration
                // happens, and returning false instead of throwing lets the caller tell a miss
                // from a hit.
                default: return false;
            }
        }

        /// <summary>
        /// Works exactly like DeclaredIn24 but over its own set of names: true after one
        /// registration for a listed name, false for anything else. A name listed only in
        /// DeclaredIn24 returns false here, so which method is asked decides whether a given name
        /// is found.
        /// </summary>
        private static bool DeclaredIn25(string name, IStateGraphRegistry @__registry)
        {
            // The same ordinal, case-sensitive string comparison applies here. The compiler
            // rejects duplicate labels within this switch, but it does not check this list against
            // DeclaredIn24.
            switch (name)
            {
                // Areas.Ceres.Artwork.CeresEscapeTileArtworkDefinitions and
                // Areas.Ceres.CeresEscapeOverlayPages on the next line differ by one namespace
                // segment. They are distinct keys, and each one registers only its own type.
                case "SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresEscapeTileArtworkDefinitions": SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresEscapeTileArtworkDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayPages": SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayPages.__StateRegister(@__registry); return true;
                // The Artwork types in this method (ImageContentBox, SheetPicture) are a different
                // set from those in DeclaredIn24. Namespace alone does not tell which method knows
                // a given name.
                case "SuperMetroid.AssetExtraction.Artwork.ImageContentBox": SuperMetroid.AssetExtraction.Artwork.ImageContentBox.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.SheetPicture": SuperMetroid.AssetExtraction.Artwork.SheetPicture.__StateRegister(@__registry); return true;
                // Each Audio.Synthesis class listed here is registered only through its own
                // __StateRegister when its exact name is passed. Matching one does not register
                // its siblings from this switch.
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControls": SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControls.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation": SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundPolicyCodec": SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundPolicyCodec.__StateRegister(@__registry); return true;
                // The literal repeats the nested namespace Bosses.MotherBrain.Artwork in full,
                // exactly as in the type reference that follows.
                case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteSheetDefinitions": SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteSheetDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyColorCatalog": SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyColorCatalog.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.RidleySheetShades": SuperMetroid.AssetExtraction.Bosses.RidleySheetShades.__StateRegister(@__registry); return true;
                // CartridgeTables entries here are matched independently of the CartridgeTables
                // entries in DeclaredIn24. A name from that list, such as
                // ArmCannonTileSourceDefinitions, returns false from this method.
                case "SuperMetroid.AssetExtraction.CartridgeTables.GameOptionsPageResource": SuperMetroid.AssetExtraction.CartridgeTables.GameOptionsPageResource.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.MapSpriteOrdinals": SuperMetroid.AssetExtraction.CartridgeTables.MapSpriteOrdinals.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.TorizoSourceDefinitions": SuperMetroid.AssetExtraction.CartridgeTables.TorizoSourceDefinitions.__StateRegister(@__registry); return true;
                // Enemies.Artwork is a deeper namespace than the other Enemies entries.
                // "SuperMetroid.AssetExtraction.Enemies.EffectActorPaletteRowDefinitions", without
                // the Artwork segment, would not match.
                case "SuperMetroid.AssetExtraction.Enemies.Artwork.EffectActorPaletteRowDefinitions": SuperMetroid.AssetExtraction.Enemies.Artwork.EffectActorPaletteRowDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.BrinstarRoomEnemyGraphicsSetDefinitions": SuperMetroid.AssetExtraction.Enemies.BrinstarRoomEnemyGraphicsSetDefinitions.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileCompositionSources": SuperMetroid.AssetExtraction.Enemies.EnemyProjectileCompositionSources.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument": SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemySpritemapParts": SuperMetroid.AssetExtraction.Enemies.EnemySpritemapParts.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyTileSetDefinitions": SuperMetroid.AssetExtraction.Enemies.EnemyTileSetDefinitions.__StateRegister(@__registry); return true;
                // Frontend types span several sub-areas (Cinematics, Ending, Intro, Map, Pause).
                // Each one is still a single flat case; the switch has no notion of hierarchy.
                case "SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicTypedSpritemapSource": SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicTypedSpritemapSource.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsLineDocument": SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsLineDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpriteDocument": SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpriteDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition": SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteDefinitions": SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteDefinitions.__StateRegister(@__registry); return true;
                // Frontend.Map.Artwork.WorldMapArtworkFormat and Frontend.Map.MapPictureSheets are
                // separate keys, and each call registers only the one whose name was given.
                case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapArtworkFormat": SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapArtworkFormat.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Map.MapPictureSheets": SuperMetroid.AssetExtraction.Frontend.Map.MapPictureSheets.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropDocument": SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropDocument.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBasePresentation": SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBasePresentation.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabel": SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabel.__StateRegister(@__registry); return true;
                // Hud.HudSheetLayout is the only Hud entry in either method, so a Hud name is
                // found here or not at all in the shown lookups.
                case "SuperMetroid.AssetExtraction.Hud.HudSheetLayout": SuperMetroid.AssetExtraction.Hud.HudSheetLayout.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.ElevatorPlatformDrawKeys": SuperMetroid.AssetExtraction.Rooms.ElevatorPlatformDrawKeys.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomSheetShades": SuperMetroid.AssetExtraction.Rooms.RoomSheetShades.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomTilesetSourceDefinitions": SuperMetroid.AssetExtraction.Rooms.RoomTilesetSourceDefinitions.__StateRegister(@__registry); return true;
                // SamusHurtColorExtractor is listed here, while SamusSuitColorExtractor is listed
                // in DeclaredIn24. Closely related types are spread across the two methods.
                case "SuperMetroid.AssetExtraction.Samus.SamusHurtColorExtractor": SuperMetroid.AssetExtraction.Samus.SamusHurtColorExtractor.__StateRegister(@__registry); return true;
                case "SuperMetroid.AssetExtraction.Video.RoomGraphicsLayout": SuperMetroid.AssetExtraction.Video.RoomGraphicsLayout.__StateRegister(@__registry); return true;
                // This enum branch has the same shape as the enum branches in DeclaredIn24: the
                // type argument, a StateGraphName with the matching full name, an empty Type
                // array, and false.
                case "SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPaletteSource": @__registry.Enum<SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPaletteSource>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPaletteSource", Array.Empty<Type>()), false); return true;
                // ComposedEncounter is registered as an enum through the registry, not through a
                // __StateRegister call, so it needs no static registration method of its own.
                case "SuperMetroid.AssetExtraction.Enemies.ComposedEncounter": @__registry.Enum<SuperMetroid.AssetExtraction.Enemies.ComposedEncounter>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.ComposedEncounter", Array.Empty<Type>()), false); return true;
                // Any name not listed above returns false here without touching the registry, the
                // same as the default branch of DeclaredIn24.
                default: return false;
            }
        }
    }
}
