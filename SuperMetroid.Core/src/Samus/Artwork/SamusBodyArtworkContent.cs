/*
 * Immutable, init-only record holding the body artwork tables: per-pose values, frame-level values
 * within each pose, and the death and arm cannon artwork.
 */
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Artwork;

public sealed partial record SamusBodyArtworkContent
{
    /// <summary>
    /// Looked up by pose first, then by animation frame within that pose.
    /// </summary>
    public required IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<SamusAnimationFrame, int>> OriginRises { get; init; }
    public required IReadOnlyDictionary<SamusPoseId, int> ArtOrigins { get; init; }

    public required SamusDeathSteps DeathSteps { get; init; }

    public required InstalledSamusArmCannonArtwork ArmCannon { get; init; }
}
