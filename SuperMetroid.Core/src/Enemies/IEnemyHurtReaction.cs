/*
 * Runs the hurt reaction for a room enemy frame and returns a bool.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyHurtReaction
{
    bool RunHurt(RoomEnemyFrame frame);
}
