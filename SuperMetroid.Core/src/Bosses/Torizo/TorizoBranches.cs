/*
 * Picks the first animation of a Torizo branch from the branch kind and the Torizo's posture. The
 * two back-jump kinds use both facing and leading foot, while the leap and sit kinds use facing
 * only. Any other kind throws. Registration only gives the static class a name.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Maps Torizo branch kinds to the animations that start them.</summary>
internal static partial class TorizoBranches
{

    /// <summary>
    /// Chooses the starting animation of a branch from the Torizo's facing and leading foot.
    /// </summary>
    internal static TorizoAnimation Target(TorizoBranchKind kind, TorizoPosture posture)
    {
        var facesRight = posture.Facing == HorizontalDirection.Right;
        var leadsWithRight = posture.LeadingFoot == HorizontalDirection.Right;
        // Both back-jump kinds share one mapping: a right leading foot gives the plain back jump
        // and a left one gives the high back jump. For example, facing left with the left foot
        // leading gives HighBackJumpStartFacingLeft.
        return kind switch
        {
            TorizoBranchKind.BombJumpBackFromSamusInFront or TorizoBranchKind.GoldenJumpBackFromSamusInFront
                => facesRight
                    ? leadsWithRight ? TorizoAnimation.BackJumpStartFacingRight : TorizoAnimation.HighBackJumpStartFacingRight
                    : leadsWithRight ? TorizoAnimation.BackJumpStartFacingLeft : TorizoAnimation.HighBackJumpStartFacingLeft,
            TorizoBranchKind.GoldenLeapAtDistantSamus
                => facesRight ? TorizoAnimation.LeapStartFacingRight : TorizoAnimation.LeapStartFacingLeft,
            TorizoBranchKind.GoldenSitOnSamusMorphedBehind
                => facesRight ? TorizoAnimation.MediumStandToSitFacingRight : TorizoAnimation.MediumStandToSitFacingLeft,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(TorizoBranchKind)} {kind}."),
        };
    }

    #region State Graph Methods

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, the name is not registered again.
        if (!__registry.Begin(typeof(TorizoBranches)))
        {
            return;
        }
        
        __registry.Name(
            typeof(TorizoBranches),
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoBranches",
                []
            )
        );
    }
    #endregion # State Graph Methods
}
