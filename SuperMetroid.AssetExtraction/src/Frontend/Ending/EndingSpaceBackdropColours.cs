/*
 * Converts the Zebes explosion white-out's palette-FX colours to and from an EndingSpaceBackdrops
 * set keyed by colour-effect frame. The frame list in
 * ZebesExplosionWhiteoutPaletteFxColorDefinitions.ColorFrames fixes the shared order. From reads
 * one colour per frame into an array and hands it to FromFrameOrder, which pairs each position
 * with its frame. InFrameOrder reverses that pairing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;

using ColourEffectFrame = SuperMetroid.Core.Fx.ColourEffects.ColourEffectFrame;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The extraction boundary's bridge between the Zebes explosion white-out's authored palette-FX colour
/// palette and the frontend artwork a space backdrop is built from.
/// </summary>
internal static partial class EndingSpaceBackdropColours
{
    /// <summary>
    /// Every frame-ordered array this class builds or accepts must have exactly this length.
    /// </summary>
    internal static int FrameCount => ZebesExplosionWhiteoutPaletteFxColorDefinitions.ColorFrames.FrameCount;

    /// <summary>
    /// Reads the space backdrops — each frame's authored colour — out of the palette-FX colour tables.
    /// </summary>
    internal static EndingSpaceBackdrops From(IPaletteFxColorSource colours)
    {
        Ensure.NotNull(colours, nameof(colours));
        PaletteFxColorFrames frames = ZebesExplosionWhiteoutPaletteFxColorDefinitions.ColorFrames;
        RgbColor[] backdrops = new RgbColor[frames.FrameCount];
        for (int frame = 0; frame < frames.FrameCount; frame++)
        {
            // Only colour index 0 of each frame is used as that frame's backdrop.
            PaletteFxColorKey key = frames.Color(frame, 0);
            if (!colours.TryReadColor(key, out RgbColor colour))
            {
                // One missing colour stops the whole read, so no frame is left with a default
                // colour.
                throw new InvalidDataException($"Palette-FX record {key.Record.Record}'s first colour has no definition.");
            }

            backdrops[frame] = colour;
        }

        return FromFrameOrder(backdrops);
    }

    /// <summary>The authored colour for each frame, in frame order.</summary>
    internal static RgbColor[] InFrameOrder(EndingSpaceBackdrops backdrops)
    {
        Ensure.NotNull(backdrops, nameof(backdrops));
        PaletteFxColorFrames frames = ZebesExplosionWhiteoutPaletteFxColorDefinitions.ColorFrames;
        RgbColor[] inFrameOrder = new RgbColor[frames.FrameCount];
        for (int frame = 0; frame < inFrameOrder.Length; frame++)
        {
            // Position i receives the colour stored for frames.Frame(i).Frame, so this output fed
            // back into FromFrameOrder rebuilds the same mapping.
            inFrameOrder[frame] = backdrops.Of(frames.Frame(frame).Frame);
        }

        return inFrameOrder;
    }

    /// <summary>
    /// Pairs array position i with frames.Frame(i).Frame. For example, backdrops[2] becomes the
    /// colour for the frame definition at index 2.
    /// </summary>
    internal static EndingSpaceBackdrops FromFrameOrder(ReadOnlySpan<RgbColor> backdrops)
    {
        PaletteFxColorFrames frames = ZebesExplosionWhiteoutPaletteFxColorDefinitions.ColorFrames;
        // The length is checked before any entry is added, so a wrong-sized span never yields a
        // partial mapping.
        if (backdrops.Length != frames.FrameCount)
        {
            throw new InvalidDataException(
                $"The space behind the exploding planet requires a backdrop for each of its {frames.FrameCount} frames.");
        }

        Dictionary<ColourEffectFrame, RgbColor> assigned = new(frames.FrameCount);
        for (int frame = 0; frame < frames.FrameCount; frame++)
        {
            // Dictionary.Add throws if two positions resolve to the same frame, so duplicate
            // frames in the definitions fail here.
            assigned.Add(frames.Frame(frame).Frame, backdrops[frame]);
        }

        return new EndingSpaceBackdrops(assigned);
    }
}
