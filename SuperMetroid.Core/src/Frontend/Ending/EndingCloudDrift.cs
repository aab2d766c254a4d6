/*
 * Moves an ending cloud actor by a fixed screen offset on each step once the floor zoom releases
 * it. Side clouds drift left or right and are released when zoom reaches the motion start zoom.
 * Top and bottom clouds move vertically and are released once zoom drops below their limit.
 */
namespace SuperMetroid.Core.Frontend.Ending;

using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;
internal sealed partial class EndingCloudDrift : EndingActorMotion, IStateGraphNode
{
	private readonly Offset16<ScreenPixels> step;
	private readonly Func<FloorZoom, bool> releases;

	internal bool Drifting { get; set; }

	private EndingCloudDrift(Offset16<ScreenPixels> step, Func<FloorZoom, bool> releases)
	{
		this.step = step;
		this.releases = releases;
	}

	internal static EndingCloudDrift SideCloud(HorizontalDirection drift)
	{
		Offset16<ScreenPixels> step = drift == HorizontalDirection.Right
		    ? EndingMotionDefinitions.RightSideCloudDrift
		    : EndingMotionDefinitions.LeftSideCloudDrift;
		return new EndingCloudDrift(step, ReleasesSideCloud);
	}

	private static bool ReleasesSideCloud(FloorZoom zoom)
		=> zoom >= EndingMotionDefinitions.CloudMotionStartZoom;

	private static bool ReleasesTopOrBottomCloud(FloorZoom zoom)
		=> zoom < EndingMotionDefinitions.TopAndBottomCloudZoomLimit;

	internal static EndingCloudDrift TopOrBottomCloud(VerticalDirection drift)
	{
		// DISASM: v4:bank_02B.asm:3321-3354
		int direction = TowardDirection.Toward(1, drift);
		// Toward turns the vertical drift into a signed amount for y. The x component stays 0.
		return new EndingCloudDrift(new Offset16<ScreenPixels>(0, direction), ReleasesTopOrBottomCloud);
	}

	internal override void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene)
	{
		Ensure.NotNull(actor);
		Ensure.NotNull(scene);
		// The step that sets Drifting does not move the actor, so movement begins on the next
		// step. Nothing here clears Drifting, so the release test stops running once it passes.
		if (!Drifting)
		{
			Drifting = releases(scene.FloorZoom);
			return;
		}

		actor.ScreenPlace += step;
	}

}
