/*
 * Maps each Torizo look to the string key its artwork is installed under, and wraps the map in a
 * single shared InstalledKeys table. TorizoArtworkLooks.Of reads this table to pair a look with
 * the encounter's artwork and build an EncounterLook. Looks such as those that ShowArtwork carries
 * in its cues, like the four eye-glow steps, are resolved to keys this way. Each key is spelled
 * exactly like its enum member, so adding a look means adding a matching entry here.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

/// <summary>
/// The installed key for each Torizo look, naming its looks document.
/// </summary>
internal static partial class TorizoArtworkLookKeys
{
    /// <summary>
    /// The initializer runs once, so every read of Installed returns the same table. Each entry
    /// uses indexer syntax, so listing a look twice would keep the later string without raising an
    /// error. For example, EyesGlowingFaintly maps to "EyesGlowingFaintly", and Of pairs that key
    /// with whatever artwork the caller passes.
    /// </summary>
    internal static InstalledKeys<TorizoArtworkLook> Installed { get; } =
        new(new Dictionary<TorizoArtworkLook, string>
        {
            [TorizoArtworkLook.ChozoCrumbled] = "ChozoCrumbled",
            [TorizoArtworkLook.EyesDark] = "EyesDark",
            [TorizoArtworkLook.EyesGlowingFaintly] = "EyesGlowingFaintly",
            [TorizoArtworkLook.EyesGlowingBrightly] = "EyesGlowingBrightly",
            [TorizoArtworkLook.EyesGlowingFully] = "EyesGlowingFully",
            [TorizoArtworkLook.EyesDarkAgain] = "EyesDarkAgain",
            [TorizoArtworkLook.EyesGlowingFaintlyAgain] = "EyesGlowingFaintlyAgain",
            [TorizoArtworkLook.EyesGlowingBrightlyAgain] = "EyesGlowingBrightlyAgain",
            [TorizoArtworkLook.EyesGlowingFullyAgain] = "EyesGlowingFullyAgain",
            [TorizoArtworkLook.GutBlownUp] = "GutBlownUp",
            [TorizoArtworkLook.FaceHalfBlownAway] = "FaceHalfBlownAway",
            [TorizoArtworkLook.FaceBlownUp] = "FaceBlownUp",
            [TorizoArtworkLook.Awakening] = "Awakening",
            [TorizoArtworkLook.ChestParting] = "ChestParting",
            [TorizoArtworkLook.ChestHalfOpen] = "ChestHalfOpen",
            [TorizoArtworkLook.ChestOpen] = "ChestOpen",
            [TorizoArtworkLook.ChestHeldOpen] = "ChestHeldOpen",
            [TorizoArtworkLook.ChestHalfClosed] = "ChestHalfClosed",
            [TorizoArtworkLook.ChestNearlyClosed] = "ChestNearlyClosed",
            [TorizoArtworkLook.ChestClosed] = "ChestClosed",
            [TorizoArtworkLook.EyeBeamEyesDark] = "EyeBeamEyesDark",
            [TorizoArtworkLook.EyeBeamEyesGlowingFaintly] = "EyeBeamEyesGlowingFaintly",
            [TorizoArtworkLook.EyeBeamEyesGlowingBrightly] = "EyeBeamEyesGlowingBrightly",
            [TorizoArtworkLook.EyeBeamEyesGlowingFully] = "EyeBeamEyesGlowingFully",
            [TorizoArtworkLook.StunnedEyesDark] = "StunnedEyesDark",
            [TorizoArtworkLook.StunnedEyesGlowingFaintly] = "StunnedEyesGlowingFaintly",
            [TorizoArtworkLook.StunnedEyesGlowingBrightly] = "StunnedEyesGlowingBrightly",
            [TorizoArtworkLook.StunnedEyesGlowingFully] = "StunnedEyesGlowingFully",
            [TorizoArtworkLook.OriginalDark] = "OriginalDark",
            [TorizoArtworkLook.OriginalFaint] = "OriginalFaint",
            [TorizoArtworkLook.OriginalBright] = "OriginalBright",
            [TorizoArtworkLook.OriginalFull] = "OriginalFull",
            [TorizoArtworkLook.GoldenDark] = "GoldenDark",
            [TorizoArtworkLook.GoldenFaint] = "GoldenFaint",
            [TorizoArtworkLook.GoldenBright] = "GoldenBright",
            [TorizoArtworkLook.GoldenFull] = "GoldenFull",
            [TorizoArtworkLook.ToggleOpening] = "ToggleOpening",
            [TorizoArtworkLook.ExtendRight] = "ExtendRight",
            [TorizoArtworkLook.ExtendLeft] = "ExtendLeft",
            [TorizoArtworkLook.PoisedBlinking] = "PoisedBlinking",
            [TorizoArtworkLook.FaceClosed] = "FaceClosed",
            [TorizoArtworkLook.PoisedTalking] = "PoisedTalking",
            [TorizoArtworkLook.MovingBlinking] = "MovingBlinking",
            [TorizoArtworkLook.MovingTalking] = "MovingTalking",
            [TorizoArtworkLook.DestroyedFace] = "DestroyedFace",
        });
}
