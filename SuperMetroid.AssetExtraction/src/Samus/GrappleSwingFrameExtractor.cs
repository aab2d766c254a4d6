/*
 * Builds the grapple swing-frame file from cartridge data. It reads one frame byte for each of the
 * 256 cartridge angles and folds each angle onto its nearest swing direction. All angles that
 * share a direction must name the same frame. The result, one frame per direction, is serialized
 * through GrappleSwingFrameFile.Write.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Grapple;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class GrappleSwingFrameExtractor
{
    public const string FileName = "grapple-swing-frames.json";
    const int CartridgeAngleCount = 256;

    public static byte[] Extract(IImportCartridgeSource bus)
    {
        Dictionary<int, int> frames = new();
        for (int angle = 0; angle < CartridgeAngleCount; angle++)
        {
            // The table holds one byte per angle, so angle a reads the byte at the table base plus
            // a.
            int frame = bus.ReadCartridgeByte(SamusSourceDefinitions.GrappleSwingFrameByAngle.Value + angle);
            int direction = GrappleSwingDirection.Nearest(new TrigonometryAngle(angle)).Number;
            // If two angles reach the same direction but their bytes differ, for example 5 and 7,
            // extraction throws.
            if (frames.TryGetValue(direction, out int existingFrame) && existingFrame != frame)
                throw new InvalidDataException(
                    $"Grapple swing angle {angle} selects frame {frame}, but its swing direction {direction} already selects frame {existingFrame}.");
            // A repeated direction only ever stores the value it already holds, because the check
            // above has ruled out any conflict.
            frames[direction] = frame;
        }

        // Frames[n] is the frame for direction n, and a direction that no angle reaches throws.
        return GrappleSwingFrameFile.Write(new GrappleSwingFrameDocument
        {
            Version = GrappleSwingFrameFile.Version,
            Frames = Enumerable.Range(0, GrappleSwingDirection.Count)
                .Select(direction => frames.TryGetValue(direction, out int frame)
                    ? frame
                    : throw new InvalidDataException(
                        $"Grapple swing direction {direction} holds no angle.")).ToArray()
        });
    }
}
