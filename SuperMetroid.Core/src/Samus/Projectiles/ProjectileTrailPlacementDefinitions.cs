using System.Collections.Frozen;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class ProjectileTrailPlacementDefinitions
{
    /// <summary>
    /// The cartridge's placement lists are not in the repository (README: "Data the repository
    /// lacks"): no choice has a trail family, and the trailing-pair lists place no frame.
    /// </summary>
    static ProjectileTrailPlacementDefinitions()
    {
        Families = Enum.GetValues<ProjectileTrailFamilyGroup>()
            .SelectMany(group => Enum.GetValues<SamusBeamCombination>().Select(beams => new ProjectileTrailChoice(group, beams)))
            .ToFrozenDictionary(choice => choice, _ => (ProjectileTrailFamily?)null);
        SpazerAttackTrailingPairLists = new(new ProjectileTrailPlacementList(ProjectileTrailFamily.SpazerAttackTrailingPair, ProjectileTrailCourse.AnyDirection));
        Lists = FrozenDictionary<ProjectileTrailFamily, SamusProjectileDirectionMap<ProjectileTrailPlacementList>>.Empty;
        PlacementsByList = SpazerAttackTrailingPairLists.Values.Distinct()
            .ToFrozenDictionary(list => list, _ => FrozenDictionary<SamusProjectileFrameId, ProjectileTrailPlacement>.Empty);
    }
}
