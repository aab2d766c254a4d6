/*
 * Holds Samus body artwork data: an art origin per pose and, for each pose, an origin rise per
 * animation frame. It also exposes death-animation steps and arm-cannon artwork, passed through
 * unchanged. The constructor rejects null parts and requires both maps to cover the same set of
 * poses. It then copies both levels of the maps. ArtOrigin and OriginRise throw
 * InvalidDataException on a missing entry, and OriginRise gets its answer through the non-throwing
 * TryOriginRise.
 */
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Poses;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Catalogue-installed Samus body artwork, with each graphics compilation already bound.</summary>
public sealed partial class InstalledSamusBodyArtwork : IStateGraphNode
{
    private readonly Dictionary<SamusPoseId, int> artOrigins;
    private readonly Dictionary<SamusPoseId, Dictionary<SamusAnimationFrame, int>> originRises;

    /// <summary>Catalogue-vetted vanilla death-animation constants.</summary>
    public SamusDeathSteps DeathSteps { get; }

    /// <summary>Catalogue-installed artwork of arm-cannon-chapter Samus.</summary>
    public InstalledSamusArmCannonArtwork ArmCannon { get; }

    internal InstalledSamusBodyArtwork(SamusBodyArtworkContent content)
    {
        Ensure.NotNull(content);
        Ensure.NotNull(content.OriginRises);
        Ensure.NotNull(content.ArtOrigins);
        Ensure.NotNull(content.DeathSteps);
        Ensure.NotNull(content.ArmCannon);
        // A pose may map to an empty frame map, which passes this check. OriginRise then throws
        // for every frame of that pose.
        if (content.OriginRises.Values.Any(frames => frames is null))
            throw new InvalidDataException("Samus body placements name a pose without a frame list.");
        // Equal counts plus every rise pose having an origin means the two key sets are identical.
        // With origins for poses A and B but rises only for A, the counts differ and construction
        // fails.
        if (content.ArtOrigins.Count != content.OriginRises.Count
            || content.OriginRises.Keys.Any(pose => !content.ArtOrigins.ContainsKey(pose)))
            throw new InvalidDataException("Samus art origins do not cover exactly the poses with body frames.");
        artOrigins = content.ArtOrigins.ToDictionary();
        // Each inner frame map is copied as well, so neither level of the table shares a
        // dictionary with the content.
        originRises = content.OriginRises.ToDictionary(
            static pose => pose.Key,
            static pose => pose.Value.ToDictionary());
        DeathSteps = content.DeathSteps;
        ArmCannon = content.ArmCannon;
    }

    /// <summary>Returns the catalogue-vetted art-pixel origin of one pose's art group.</summary>
    public int ArtOrigin(SamusPoseId pose)
        => artOrigins.TryGetValue(pose, out var origin)
            ? origin
            : throw new InvalidDataException($"Pose {pose} has no art origin.");

    /// <summary>Returns how far one animation frame's vertical origin rises above its pose's.</summary>
    public int OriginRise(SamusPoseId pose, SamusAnimationFrame animationFrame)
        => TryOriginRise(pose, animationFrame, out var rise)
            ? rise
            : throw new InvalidDataException($"Samus pose {pose} animation frame {animationFrame} is not an installed body frame.");

    internal bool TryOriginRise(SamusPoseId pose, SamusAnimationFrame animationFrame, out int rise)
    {
        // The out value must be set on every path. When the pose lookup fails, the &&
        // short-circuits and rise stays 0, alongside a false result.
        rise = 0;
        return originRises.TryGetValue(pose, out var frames)
            && frames.TryGetValue(animationFrame, out rise);
    }
}
