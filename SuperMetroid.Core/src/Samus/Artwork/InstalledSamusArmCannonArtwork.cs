/*
 * Keeps one arm-cannon placement per pose and looks them up by pose. The table is copied at
 * construction after null placements are rejected. A lookup for a pose with no entry throws
 * ArgumentOutOfRangeException.
 */
using SuperMetroid.Core.Samus.Poses;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Catalogue-vetted arm-cannon placements for every installed arm-cannon-chapter pose.</summary>
public sealed partial class InstalledSamusArmCannonArtwork : IStateGraphNode
{
    private readonly Dictionary<SamusPoseId, SamusArmCannonPlacement> placements;

    internal InstalledSamusArmCannonArtwork(IReadOnlyDictionary<SamusPoseId, SamusArmCannonPlacement> placements)
    {
        Ensure.NotNull(placements);
        // Catches a key that is present but maps to a null value.
        if (placements.Values.Any(placement => placement is null))
            throw new InvalidDataException("Arm-cannon placements name a pose without a placement.");
        // The copy is a new dictionary, so later edits to the caller's map do not reach this
        // object.
        this.placements = placements.ToDictionary();
    }

    /// <summary>Returns the catalogue-vetted placement of one installed arm-cannon-chapter pose.</summary>
    public SamusArmCannonPlacement Placement(SamusPoseId pose)
    {
        return placements.TryGetValue(pose, out var placement)
            ? placement
            : throw new ArgumentOutOfRangeException(nameof(pose));
    }
}
