using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// Which installed frame each enemy frame is displayed as, and which installed frames
/// are pictured. A frame without a binding is displayed as itself.
/// </summary>
public sealed partial class EnemyFrameDisplays : IStateGraphNode
{
    readonly HashSet<EnemyFrameId> _frames;
    readonly HashSet<EnemyFrameId> _pictured;
    readonly Dictionary<EnemyFrameId, EnemyFrameId> _displayFrames;

    internal EnemyFrameDisplays(
        HashSet<EnemyFrameId> frames,
        HashSet<EnemyFrameId> pictured,
        Dictionary<EnemyFrameId, EnemyFrameId> displayFrames)
    {
        _frames = Ensure.NotNull(frames);
        _pictured = Ensure.NotNull(pictured);
        _displayFrames = Ensure.NotNull(displayFrames);
        // Every binding target must be installed, otherwise construction throws. The bound source
        // frame itself need not be installed.
        foreach ((EnemyFrameId frame, EnemyFrameId displayFrame) in _displayFrames)
        {
            if (!_frames.Contains(displayFrame))
            {
                throw new InvalidDataException(
                    $"The installed enemy frame binding displays enemy frame {frame} as frame {displayFrame}, which is not installed.");
            }
        }
    }

    internal bool TryGetDisplay(EnemyFrameId frame, out bool pictured)
    {
        // A frame that draws nothing can always be displayed, but never shows a picture.
        if (CommonEnemyEmptyFrames.DrawsNothing(frame))
        {
            pictured = false;
            return true;
        }

        // A frame without a binding is checked as itself.
        EnemyFrameId displayFrame = GetDisplayFrame(frame);
        // An uninstalled display frame reports false and pictured false.
        if (!_frames.Contains(displayFrame))
        {
            pictured = false;
            return false;
        }

        // A frame can be installed without being pictured. In that case this returns true with
        // pictured false.
        pictured = _pictured.Contains(displayFrame);
        return true;
    }

    internal EnemyFrameId GetDisplayFrame(EnemyFrameId frame)
    {
        // Bindings are followed only once, not chained. For example, with A bound to B and B bound
        // to C, A displays as B.
        return _displayFrames.TryGetValue(frame, out EnemyFrameId displayFrame) ? displayFrame : frame;
    }
}
