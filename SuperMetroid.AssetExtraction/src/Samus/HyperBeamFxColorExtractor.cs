/*
 * Reads the Hyper Beam palette-FX color frames from the cartridge bus and serializes them, stamped
 * as version 1, into the bytes returned by HyperBeamFxColorFile.Write.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Copies the ROM color payloads only.</summary>
public static partial class HyperBeamFxColorExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        // A null bus is rejected here, before any frame is read.
        Ensure.NotNull(bus);
        var frames = PaletteFxColorExtraction.ReadFrames(
            bus,
            HyperBeamPaletteFxColorDefinitions.ColorFrames);
        // Version is fixed at 1 for every document this method writes.
        return HyperBeamFxColorFile.Write(new HyperBeamFxColorDocument
        {
            Version = 1,
            Frames = frames,
        });
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Registers only a name, because the class keeps no state of its own.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorExtractor))) { return; }
        __registry.Name(typeof(HyperBeamFxColorExtractor), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorExtractor"));
    }
}
