namespace SuperMetroid.Core.Rendering;

using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

// The boss mechanisms' camera-relative line-scroll realisations: arithmetic over the camera and
// the boss mechanisms' positions rather than drawing.
public static partial class BossLineScrolls
{
	/// <summary>
	/// The wave starts where the camera has moved past the placement horizontally. Amplitude, phase
	/// and period come straight from the wave, and a null wave throws.
	/// </summary>
	public static ScrollWave Of ( PhantoonWave wave, Position16 < RoomPixels > camera,
		Position16 < RoomPixels > placement ) =>
		new(CameraPastRoomEdge.CameraPast(camera.X, placement.X), Ensure.NotNull(wave).Amplitude, wave.Phase, wave.Period, 0,
			224);

	/// <summary>
	/// Both the levelled and the current top become body rows under the camera. A null melt throws.
	/// </summary>
	public static ScrollStretch Of ( CrocomireMeltDistortion melt, Position16 < RoomPixels > camera ) =>
		new(BodyRowAtScreenTop(Ensure.NotNull(melt).LevelledTop, camera),
			BodyRowAtScreenTop(melt.Top, camera), melt.FirstLine, melt.EndLine, melt.Slope);

	// The boss's body row at which the top screen row reads the boundary.
	private static int BodyRowAtScreenTop ( int top, Position16 < RoomPixels > camera ) =>
		RoomView.ShownRow(CameraPastRoomEdge.CameraPast(camera.Y, top));

	/// <summary>
	/// This is a stateless static class, so only its name is registered.
	/// </summary>
	internal static void __StateRegister ( IStateGraphRegistry __registry ) {
		if ( !__registry.Begin(typeof(BossLineScrolls)) ) {
			return;
		}
		__registry.Name(typeof(BossLineScrolls), new StateGraphName("SuperMetroid.Core.Rendering.BossLineScrolls"));
	}
}
