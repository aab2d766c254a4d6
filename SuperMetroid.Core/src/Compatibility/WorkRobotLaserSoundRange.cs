namespace SuperMetroid.Core.Compatibility
{
	using System.Diagnostics.CodeAnalysis;

	using global::SuperMetroid.Core.Spatial;

	/// <summary>Whether a work robot's laser sound is requested: its box, grown by its radius, must lie within reach of the camera,
	/// with coordinates wrapping sixteen-bit.</summary>
	internal static partial class WorkRobotLaserSoundRange
	{
		internal static bool RequestsSound(
			Position16<RoomPixels> robot,
			Extent16<RoomPixels> radius,
			Position16<RoomPixels> camera)
		{
			// Each difference is read as signed sixteen-bit, so a small shortfall counts as
			// negative rather than large. For example, a robot edge at 0x0010 with the camera at
			// 0x0020 gives 0xFFF0, which is -16, so there is no sound.
			return CoordinateAxis.AsSigned(robot.X + radius.X - camera.X) >= 0
				&& CoordinateAxis.Difference(robot.X - radius.X - 0x101, camera.X) < 0
				&& CoordinateAxis.AsSigned(robot.Y + radius.Y - camera.Y) >= 0
				&& CoordinateAxis.Difference(robot.Y - radius.Y - 0xE0, camera.Y) < 0;
		}
	}
}
