/*
 * Declares, for every ending illustration role, which art family supplies its sprites, which draw
 * layer it sits on, and a factory that builds its motion. The family chosen here is the key that
 * EndingSpriteSheets later turns into a sprite sheet and a cinematic family, so a role's art and
 * its movement are both fixed in this one table. Motions are stored as lambdas rather than
 * instances, so a role's motion is built only when its factory is invoked, and each invocation
 * runs the constructor or static builder again instead of returning a shared stored object.
 */
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Binds every ending illustration role to its own art family and actor motion.
/// </summary>
internal static partial class EndingSpriteRoleDefinitions
{
    /// <summary>
    /// Holds 22 entries keyed by role. The side clouds whose names contain Right drift Left, and
    /// those whose names contain Left drift Right. Top clouds drift Down and bottom clouds drift
    /// Up. ExplosionStars, ExplosionStarsRight and ExplosionStarsLeft are the only roles on the
    /// Stars layer; every other role uses Actors. The right and left flyaway stars differ only in
    /// how their waiting starts: WaitingWhenCued versus WaitingFromSpawn. Zebes, the silhouette,
    /// the completion text and digits, and the reward art all use EndingStillMotion.
    /// </summary>
    internal static IdentityTable<EndingSpriteRole, EndingSpriteRoleDefinition> Roles { get; } = new(
        new System.Collections.Generic.Dictionary<EndingSpriteRole, EndingSpriteRoleDefinition>
        {
            [EndingSpriteRole.SideCloudRightLeading] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.SideCloud(HorizontalDirection.Left)),
            [EndingSpriteRole.SideCloudLeftLeading] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.SideCloud(HorizontalDirection.Right)),
            [EndingSpriteRole.SideCloudRightTrailing] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.SideCloud(HorizontalDirection.Left)),
            [EndingSpriteRole.SideCloudLeftTrailing] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.SideCloud(HorizontalDirection.Right)),
            [EndingSpriteRole.TopCloudPattern] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.TopOrBottomCloud(VerticalDirection.Down)),
            [EndingSpriteRole.TopCloudEdge] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.TopOrBottomCloud(VerticalDirection.Down)),
            [EndingSpriteRole.BottomCloudEdge] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.TopOrBottomCloud(VerticalDirection.Up)),
            [EndingSpriteRole.BottomCloudPattern] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCloud, EndingSpriteLayer.Actors,
                () => EndingCloudDrift.TopOrBottomCloud(VerticalDirection.Up)),
            [EndingSpriteRole.ExplodingZebes] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.ExplosionLava] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Actors,
                () => new EndingExplosionLayerMotion()),
            [EndingSpriteRole.ExplosionGlow] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Actors,
                () => new EndingExplosionLayerMotion()),
            [EndingSpriteRole.ExplosionStars] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Stars,
                () => new EndingExplosionLayerMotion()),
            [EndingSpriteRole.ExplosionSilhouette] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.ExplosionStarsRight] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Stars,
                () => EndingFlyawayStarsMotion.WaitingWhenCued()),
            [EndingSpriteRole.ExplosionStarsLeft] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Stars,
                () => EndingFlyawayStarsMotion.WaitingFromSpawn()),
            [EndingSpriteRole.ExplosionAfterglow] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingExplosion, EndingSpriteLayer.Actors,
                () => new EndingFinaleExitMotion()),
            [EndingSpriteRole.OperationWasText] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCompletionText, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.CompletedSuccessfullyText] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCompletionText, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.ClearTimeText] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCompletionText, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.ClearTimeDigit] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingCompletionText, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.RewardSamus] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingReward, EndingSpriteLayer.Actors,
                () => new EndingStillMotion()),
            [EndingSpriteRole.AnimalEscape] = new EndingSpriteRoleDefinition(EndingSpriteFamily.EndingAnimalEscape, EndingSpriteLayer.Actors,
                () => new EndingAnimalPodMotion()),
        });
}
