/*
 * Holds two four-frame sprite-part lists, one for footstep splashes and one for lava and dust,
 * checked and copied at construction, and looks up a frame by picture kind and index.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial class SamusAtmosphericSourceArtwork : IStateGraphNode
{
    public SamusAtmosphericSourceArtwork(SpritePart[] footstepSplash, SpritePart[] lavaAndDust)
    {
        Ensure.NotNull(footstepSplash, nameof(footstepSplash));
        Ensure.NotNull(lavaAndDust, nameof(lavaAndDust));
        // Exactly four entries are required because TryResolve accepts only frames 0 to 3.
        if (footstepSplash.Length != 4 || lavaAndDust.Length != 4)
            throw new InvalidDataException(
                "Samus atmospheric small-OBJ lists must each contain four frames.");
        // Spreading into new collections keeps later changes to the caller's arrays out of this
        // object.
        FootstepSplash = [.. footstepSplash];
        LavaAndDust = [.. lavaAndDust];
    }

    private IReadOnlyList<SpritePart> FootstepSplash { get; }
    private IReadOnlyList<SpritePart> LavaAndDust { get; }

    internal bool TryResolve(
        SamusAtmosphericPictures pictures,
        int frame,
        out SpritePart attributes)
    {
        // Frames such as -1 or 4 return false with a default part rather than throwing.
        if (frame < 0 || frame >= 4)
        {
            attributes = default;
            return false;
        }

        // Any picture value other than FootstepSplash reads from the lava-and-dust frames.
        attributes = (pictures == SamusAtmosphericPictures.FootstepSplash
                ? FootstepSplash
                : LavaAndDust)[frame];
        return true;
    }
}
