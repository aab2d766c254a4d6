using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Escape.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>
/// Writes the escape typewriter's document. Where the cartridge keeps the two escapes' typed
/// programs is data the repository lacks, so each message is written with no lines.
/// </summary>
public static partial class EscapeTypewriterExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        return EscapeTypewriterPresentationFile.Write(new Dictionary<EscapeTypewriterMessageId, EscapeTypewriterMessage>
        {
            [EscapeTypewriterMessageId.Ceres] = new(EscapeTypewriterMessageId.Ceres, []),
            [EscapeTypewriterMessageId.Zebes] = new(EscapeTypewriterMessageId.Zebes, []),
        });
    }
}
