/*
 * Looks up a fully qualified type name and registers that type with the IStateGraphRegistry the
 * caller passes in. Each of the two methods is a string switch. A matched name either calls the
 * type's own static __StateRegister or, for enum types, calls Enum<T> with a StateGraphName, and
 * the method then returns true. An unmatched name leaves the registry untouched and returns false,
 * so the caller can tell whether these methods handled the name. Nothing is stored here: all
 * output goes into the registry argument, so the two methods can be called in either order.
 */
using System;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Bosses.Torizo;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Corpses;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.FileSelect;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles one fixed set of names. The switch compares the whole string exactly and
    /// case-sensitively, so a short name such as "SpriteSheetDocument", or a name with different
    /// casing, falls through to false. Nothing stops a caller passing the same name twice; if that
    /// happens, the same registration runs again against the registry.
    /// </summary>
    private static bool DeclaredIn14(string name, IStateGraphRegistry __registry)
    {
        // A null name matches no case label and reaches the final return false without throwing.
        // The order of the labels does not change which branch runs, because only an exact match
        // is taken.
        switch (name)
        {
            // Classes are registered by calling their static __StateRegister with this same
            // registry, so each type itself decides what it adds.
            case "SuperMetroid.AssetExtraction.Artwork.SnesPlanarTileEncoder":
                SnesPlanarTileEncoder.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteImageColourDefinitions":
                SpriteImageColourDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetDocument":
                SpriteSheetDocument.__StateRegister(__registry);
                return true;
            // Each label spells the full namespace the type is imported from.
            // BotwoonColorExtractor resolves here from the Bosses namespace, while
            // BotwoonColorFormat in the other method comes from Bosses.Botwoon.Artwork. A label
            // that differs from that text by even one character never matches.
            case "SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectShape":
                InstalledSoundEffectShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.MusicTrackNumbers":
                MusicTrackNumbers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SoundLibraryNumbers":
                SoundLibraryNumbers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorGeometry":
                MotherBrainRoomColorGeometry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoLookUpload":
                TorizoLookUpload.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BotwoonColorExtractor":
                BotwoonColorExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameFiles":
                DraygonBg2FrameFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidBackdropShades":
                KraidBackdropShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorFormat":
                DachoraColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySpritemapCatalog":
                EnemySpritemapCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionMaps":
                CeresDestructionMaps.__StateRegister(__registry);
                return true;
            // This is the only case in either method that registers two things: the class itself
            // and its nested Kind enum.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette":
                EndingPalette.__StateRegister(__registry);
                // The '+' separator follows the .NET reflection convention for a nested type's
                // full name. No label in this method spells "…EndingPalette+Kind", so asking for
                // that name here returns false. The nested enum is registered only when its outer
                // class's name is requested.
                __registry.Enum<EndingPalette.Kind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette+Kind", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument":
                EndingTypewriterDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPresentationIdentity":
                EndingPresentationIdentity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectExtraction":
                FileSelectExtraction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.FileSelectCursorPositions":
                FileSelectCursorPositions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapPaletteCycleFormat":
                MapPaletteCycleFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapScreenPresentation":
                MapScreenPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesExtractor":
                MapStaticPalettesExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseScreenArtwork":
                PauseScreenArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleSpriteExtractor":
                TitleSpriteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectTilemapFormat":
                FileSelectTilemapFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOverPresentationExtractor":
                GameOverPresentationExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictureCountDefinitions":
                RoomFxBlockAnimationPictureCountDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationExtractor":
                RoomPaletteFxPresentationExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeDefinitions":
                GameplayMessageNoticeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundOperands":
                LibraryBackgroundOperands.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomGraphicsSetCodec":
                RoomGraphicsSetCodec.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomLevelStreamDecoder":
                RoomLevelStreamDecoder.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectEyeDoorVisualFiles":
                RoomObjectEyeDoorVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusHurtColorFile":
                SamusHurtColorFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.XrayRevealGroupKey":
                XrayRevealGroupKey.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EncounterFrameDefinitions":
                EncounterFrameDefinitions.__StateRegister(__registry);
                return true;
            // Enum types are registered here directly rather than through a __StateRegister
            // method. The StateGraphName repeats the label text and uses an empty Type array
            // because the enum takes no generic arguments. The final argument is false, the same
            // value passed by every Enum call in this file.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary1Policy":
                __registry.Enum<SpcLibrary1Policy>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary1Policy", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.WreckedShipPoweredPart":
                __registry.Enum<WreckedShipPoweredPart>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.WreckedShipPoweredPart", Array.Empty<Type>()), false);
                return true;
            // Every case returns at once, so control never falls from one label into the next, as
            // C# requires for non-empty switch sections.
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectSlotPage":
                __registry.Enum<FileSelectSlotPage>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.FileSelectSlotPage", Array.Empty<Type>()), false);
                return true;
        }

        // Reached only when no label matched, including for null, empty or unknown names; the
        // registry is not touched on this path.
        return false;
    }

    /// <summary>
    /// Same contract as DeclaredIn14, over a different fixed set of names: returns true after
    /// registering a matched type, and false with no registry change otherwise.
    /// </summary>
    private static bool DeclaredIn15(string name, IStateGraphRegistry __registry)
    {
        // Matching is an exact ordinal comparison, and C# rejects duplicate case labels at compile
        // time, so each name in this switch leads to exactly one registration branch.
        switch (name)
        {
            // Every short type name in these calls resolves through the using directives at the
            // top. If two imported namespaces ever declare the same simple name, that call becomes
            // ambiguous and the file stops compiling until the reference is qualified.
            case "SuperMetroid.AssetExtraction.Artwork.BlendMapFile":
                BlendMapFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledColourText":
                InstalledColourText.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.NamedInstalledSheet":
                NamedInstalledSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteComposition":
                SpriteComposition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.MusicTrackAnalysis":
                MusicTrackAnalysis.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork.BotwoonColorFormat":
                BotwoonColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidFootVisualDefinitions":
                KraidFootVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainCorpseSheet":
                MotherBrainCorpseSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.ZebetiteColorFormat":
                ZebetiteColorFormat.__StateRegister(__registry);
                return true;
            // If a __StateRegister call throws, the exception leaves the method before return
            // true. The caller then sees the exception, never a true result for a registration
            // that failed partway; anything already written to the registry before the throw stays
            // there.
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameCatalog":
                MotherBrainBodyBg2FrameCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyColoursDocument":
                MotherBrainBodyColoursDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorFile":
                CeresRidleyColorFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.EnemySpeciesSourceDefinitions":
                EnemySpeciesSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowPictures":
                CorpseRowPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyOverreadDocument":
                EnemyOverreadDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePresentationFrameSets":
                EnemyProjectilePresentationFrameSets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetMember":
                RoomEnemyGraphicsSetMember.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition":
                EndingPaletteDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectCompiledPatch":
                FileSelectCompiledPatch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.CinematicSpritePoses":
                CinematicSpritePoses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapLandmarkExtractor":
                MapLandmarkExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.ReserveArrowColors":
                ReserveArrowColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveArrowVisual":
                PauseReserveArrowVisual.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionAmbientPaletteFxColorDefinitions":
                ZebesExplosionAmbientPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet":
                ComposedWrittenPictureSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.DynamicCollectibleGraphics":
                DynamicCollectibleGraphics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockSheetInputs":
                RoomBlockSheetInputs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectChozoStatueVisualFiles":
                RoomObjectChozoStatueVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadDocument":
                RoomScrollOverreadDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingFormat":
                ProjectileFrameBindingFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientationKeys":
                SamusArmCannonCoverOrientationKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusCountWords":
                SamusCountWords.__StateRegister(__registry);
                return true;
            // As in DeclaredIn14, enum cases follow all the class cases. This grouping only helps
            // reading and has no effect on matching.
            case "SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSet":
                __registry.Enum<InstalledBackgroundSet>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSet", Array.Empty<Type>()), false);
                return true;
            // The type argument and the name string are written separately. Renaming or moving
            // this enum therefore means updating the generic argument, the case label and the
            // StateGraphName text together; otherwise a lookup by the new name returns false or
            // registers under a stale name.
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap":
                __registry.Enum<RoomBackgroundTilemap>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap", Array.Empty<Type>()), false);
                return true;
        }

        // Unmatched names, including null and empty strings, return false here without any
        // registry call.
        return false;
    }
}
