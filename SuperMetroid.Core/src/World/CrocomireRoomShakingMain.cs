/*
 * Shifts the foreground view by Crocomire's death rumble offset on each room-main tick. The shift
 * only happens while Crocomire is not hidden and its death stage is the hidden-wall rumble;
 * otherwise the layers are left alone.
 */
namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;

[StateGraph]
internal sealed partial class CrocomireRoomShakingMain(CrocomireEnemyState crocomire) : IRoomMain
{
    private readonly CrocomireEnemyState _crocomire = Ensure.NotNull(crocomire, nameof(crocomire));

    public RoomMainOutcome Run(RoomMainUpdate update)
    {
        CrocomireRoomShakingMain.Rumble(
            _crocomire,
            Ensure.NotNull(update, nameof(update)).BackgroundScroll);
        return RoomMainOutcome.None;
    }

    /// <summary>
    /// Static and internal, so code other than Run can apply the same rumble to a given Crocomire
    /// state and set of layers.
    /// </summary>
    internal static void Rumble(CrocomireEnemyState crocomire, BackgroundScrollState layers)
    {
        Ensure.NotNull(crocomire, nameof(crocomire));
        Ensure.NotNull(layers, nameof(layers));

        // Both checks must pass. A hidden Crocomire, or any other death stage, skips the shift.
        if (crocomire.Body.Presence.HasAny(EnemyPresence.Hidden)
            || crocomire.DeathStage.Entry is not CrocomireDeathStage.RumbleHiddenWall)
        {
            return;
        }

        layers.ShiftForegroundViewFromCamera(crocomire.Death.RumbleYOffset);
    }
}
