using System.Collections.Frozen;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Provides static lookup helpers for normalized <c>$90:CA87</c> data.
/// </summary>
internal static partial class ProjectileTrailPlacements
{
    /// <summary>
    /// Returns the compact list connected to a fired projectile frame.
    /// </summary>
    /// <param name="group">The projectile-visual category.</param>
    /// <param name="beams">The held-beam state.</param>
    /// <param name="direction">The projectile's onscreen direction.</param>
    /// <returns>
    /// The connected trail list, or <see langword="null"/> when the
    /// choice has no trail family.
    /// </returns>
    internal static ProjectileTrailPlacementList? List(
        ProjectileTrailFamilyGroup group,
        SamusBeamCombination beams,
        SamusProjectileDirection direction)
    {
        // A choice whose family is null has no trail, so the caller gets null rather than a list.
        if (ProjectileTrailPlacementDefinitions.Families[
            new ProjectileTrailChoice(group, beams)] is not { } family)
            return null;
        // Each family's lists are split by course; For picks the one matching the projectile's
        // direction.
        return ProjectileTrailPlacementDefinitions.Lists[family].For(direction);
    }

    /// <summary>
    /// Returns the Spazer/Attack trailing-pair list for a direction.
    /// </summary>
    /// <param name="direction">The projectile's onscreen direction.</param>
    internal static ProjectileTrailPlacementList SpazerAttackTrailingPairList(
        SamusProjectileDirection direction) =>
            ProjectileTrailPlacementDefinitions.SpazerAttackTrailingPairLists
                .For(direction);

    /// <summary>
    /// Returns the connected list's start placement for a projectile frame.
    /// </summary>
    /// <param name="list">The compact projectile-trail list.</param>
    /// <param name="frame">The held or fired projectile frame.</param>
    internal static ProjectileTrailPlacement? Start(
        ProjectileTrailPlacementList list,
        SamusProjectileFrameId frame)
    {
        // A frame missing from the list's table has no start placement and yields null rather than
        // an exception.
        if (ProjectileTrailPlacementDefinitions.PlacementsByList[list]
            .TryGetValue(frame, out var start))
            return start;
        return null;
    }
}
