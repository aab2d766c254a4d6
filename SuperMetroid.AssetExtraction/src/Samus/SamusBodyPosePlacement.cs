using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Per-movement-type vertical placement of the unified Samus body tileset.
/// <para>
/// The tileset covers the union of bounding boxes across all movement types,
/// and consumers place it at <c>Y = (renderCenter - ArtOrigin + rise) * 8</c>
/// to land each type's frames at the right place. <c>ArtOrigin</c> is the
/// common placement anchor; <c>FrameRises</c> holds the optional
/// per-animation-frame rise -- the ABSOLUTE render-centre row of the body
/// piece layout each animation frame hardcodes (normal
/// <c>$C2:A75F + 12*frame</c> family, fall <c>$C2:A21F</c>) -- as a dense
/// array parallel to <c>BodyPoseAnimation.Frames</c> (non-evidenced slot = 0),
/// or <c>null</c> for the uniform-placement exceptions where ArtOrigin alone
/// is correct.
/// </para>
/// </summary>
public sealed partial record SamusBodyPosePlacement(
    int ArtOrigin,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    int[]? FrameRises = null)
{
    /// <summary>
    /// Resolve the placement rise for an animation frame. Returns
    /// <c>ArtOrigin</c> when no per-frame data applies (uniform paint
    /// placement); otherwise <c>FrameRises[animationFrame]</c>, with
    /// <c>ok</c> false when the frame is outside the array (caller keeps
    /// the anchor and should flag the animation).
    /// </summary>
    public bool TryFrameRise(int animationFrame, out int rise)
    {
        if (FrameRises is null)
        {
            rise = ArtOrigin;
            // With no per-frame data, every non-negative frame counts as covered; a negative frame
            // reports false while still yielding ArtOrigin.
            return animationFrame >= 0;
        }
        // Casting to uint makes a negative frame wrap to a huge value, so one compare rejects both
        // negatives and frames at or past the end (e.g. -1 becomes 4294967295).
        bool inRange = (uint)animationFrame < (uint)FrameRises.Length;
        // An out parameter must be assigned on every path, so an uncovered frame yields 0.
        rise = inRange ? FrameRises[animationFrame] : 0;
        return inRange;
    }
}
