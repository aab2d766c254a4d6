/*
 * Reads a Torizo's facing from its enemy state and checks it against the horizontal positions of
 * Torizo and Samus.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;

internal static partial class TorizoFacing
{
    internal static TorizoPosture Posture(TorizoEnemyState torizoEnemyState) => torizoEnemyState.Posture;

    internal static bool FacesRight(TorizoEnemyState torizoEnemyState) => Posture(torizoEnemyState).Facing == Spatial.HorizontalDirection.Right;

    /// <summary>
    /// Only whole X pixels are compared, so at equal X (say both 100) a left-facing Torizo counts
    /// as facing Samus and a right-facing one does not.
    /// </summary>
    internal static bool FacesSamus(RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState, SamusState samus) => FacesRight(torizoEnemyState) == (torizo.Position.X.Whole < Ensure.NotNull(samus).Position.X.Whole);
}
