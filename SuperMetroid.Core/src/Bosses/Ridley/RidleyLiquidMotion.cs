using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Publishes one complete liquid motion before ClearRoom derives level values.</summary>
internal static partial class RidleyLiquidMotion
{
	/// <summary>
	/// Target, velocity and delay are passed on unchanged as one motion.
	/// </summary>
	internal static void Publish(
		Enemies.EnemyRoomFx roomFx,
		int target,
		SignedEightEight velocity,
		int delay)
	{
		roomFx.PublishLiquidMotion(target, velocity, delay);
	}
}
