using System;
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// The drawn boss body: its frames bottom-up in draw order. <see cref="ShownAbove"/>, when set, cuts
/// every part off at that row, so only what lies above it is drawn.
/// </summary>
public sealed partial record BossBodyLayer(ImmutableArray<BossBodyFrame> Frames, int? ShownAbove = null) : IStateGraphNode
{
    public ShownBossBody Show()
    {
        ImmutableArray<ShownBossBodyPart>.Builder builder = ImmutableArray.CreateBuilder<ShownBossBodyPart>(Frames.Length);
        foreach (BossBodyFrame frame in Frames)
        {
            if (frame.Shown is not ({ } sheetFrame, var depth))
            {
                continue;
            }

            // Rows below ShownAbove are dropped. For example, an anchor at row 40, a sheet 32 tall
            // and ShownAbove 56 leave 16 rows; without ShownAbove the full 32 are kept.
            int visibleHeight = Math.Min(sheetFrame.Size.Y, ShownAbove is int top ? top - frame.Anchor.Y : sheetFrame.Size.Y);
            // A cut at or above the anchor leaves nothing, so the part is skipped.
            if (visibleHeight <= 0)
            {
                continue;
            }

            builder.Add(new ShownBossBodyPart(sheetFrame, frame.Anchor, new Extent16<ImagePixels>(sheetFrame.Size.X, visibleHeight), depth, frame.Hidden));
        }
        return new ShownBossBody(builder.ToImmutable());
    }

    /// <summary>A body with nothing to draw.</summary>
    public static BossBodyLayer Empty { get; } = new(ImmutableArray<BossBodyFrame>.Empty);
}
