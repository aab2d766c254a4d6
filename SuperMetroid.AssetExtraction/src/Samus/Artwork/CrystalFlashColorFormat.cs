/*
 * Stores Crystal Flash colours as two frame tables, body and bubble, and looks up a single colour
 * by frame and index. The constructor checks each table's frame count and per-frame colour count,
 * then deep-copies it. After that the tables are only read.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.IO;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

public sealed partial class InstalledCrystalFlashColors
{
    private readonly RgbColor[][] body;
    private readonly RgbColor[][] bubble;

    internal InstalledCrystalFlashColors(RgbColor[][] body,RgbColor[][] bubble)
    {
        // Body needs 10 frames of 10 colours and bubble needs 6 frames of 6; either mismatch
        // throws InvalidDataException.
        this.body = Complete(body,CrystalFlashColorFormat.BodyFrameCount,CrystalFlashColorFormat.BodyColorCount,"body");
        this.bubble = Complete(bubble,CrystalFlashColorFormat.BubbleFrameCount,CrystalFlashColorFormat.BubbleColorCount,"bubble");
    }

    public RgbColor ResolveBody(int frame,int color) => Resolve(body,frame,color);
    public RgbColor ResolveBubble(int frame,int color) => Resolve(bubble,frame,color);

    private static RgbColor Resolve(RgbColor[][] frames,int frame,int color)
    {
        // The uint cast also catches negative input: frame -1 becomes 4294967295, which is never
        // below the length, so it throws.
        if ((uint)frame >= frames.Length) throw new ArgumentOutOfRangeException(nameof(frame));
        if ((uint)color >= frames[frame].Length) throw new ArgumentOutOfRangeException(nameof(color));
        return frames[frame][color];
    }
    /// <summary>
    /// Validates lengths and clones each inner array, so the caller keeps no reference into the
    /// stored tables.
    /// </summary>
    private static RgbColor[][] Complete(RgbColor[][] frames,int frameCount,int colorCount,string name)
    {
        if (frames.Length != frameCount) throw new InvalidDataException($"Crystal Flash {name} requires {frameCount} frames.");
        var result = new RgbColor[frameCount][];
        for (int frame = 0;frame < frameCount;frame++)
        {
            if (frames[frame].Length != colorCount) throw new InvalidDataException($"Crystal Flash {name} frame {frame} requires {colorCount} colors.");
            result[frame] = (RgbColor[])frames[frame].Clone();
        }
        return result;
    }
}
public static partial class CrystalFlashColorFormat
{
    public const int BodyFrameCount = 10;
    public const int BubbleFrameCount = 6;
    public const int BodyColorCount = 10;
    public const int BubbleColorCount = 6;
}
