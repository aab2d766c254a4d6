/*
 * Publishes Ridley's tail and wing sprites through the shared EnemyPresentation, all with the
 * encounter's tail-and-wings shading and placed relative to the camera. DrawTailAndWings does
 * nothing while movement animation is off. Otherwise it draws the tail first and the wings after.
 * Every frame uses ActorLayering.InDrawOrder, so the order of the calls here is the order passed
 * on.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyDrawing
	{
	private readonly EnemyPresentation _presentation;

	internal RidleyDrawing(
		EnemyPresentation presentation)
	{
		_presentation = presentation;
	}

	internal void DrawTailAndWings(
		SpriteFrameBuffer sprites,
		RoomEnemyPlace place,
		RidleyEncounterState ridley,
		Position16<RoomPixels> camera)
	{
		if (!ridley.MovementAnimationEnabled)
		{
			return;
		}

		DrawTail(sprites, ridley, camera);
		DrawWings(sprites, place, ridley, camera);
	}

	internal void DrawTail(
		SpriteFrameBuffer sprites,
		RidleyEncounterState ridley,
		Position16<RoomPixels> camera)
	{
		// The tip's frame is chosen by the direction it points. The links carry their own frames.
		var tip = ridley.Tail.Tip;
		var tipDefinition =
			RidleySupplementalVisualDefinitions.TailTipFrames.At(
				tip.PointingDirection);

		DrawTailFrame(
			sprites,
			ridley.TailAndWingsShading,
			tip,
			tipDefinition,
			camera);

		// After the tip, the links are published from last to first.
		foreach (var picture in ridley.Tail.LinkPictures.Reverse())
		{
			DrawTailFrame(
				sprites,
				ridley.TailAndWingsShading,
				picture.Link,
				picture.Frame,
				camera);
		}
	}

	internal void DrawWings(
		SpriteFrameBuffer sprites,
		RoomEnemyPlace place,
		RidleyEncounterState ridley,
		Position16<RoomPixels> camera)
	{
		var facing = ridley.Flight.FacingDirection;

		// While Ridley is turning, no wings are published.
		if (facing == RidleyFacing.Turning)
		{
			return;
		}

		var pose = ridley.Flight.Wings.Pose.Entry;

		// Any facing other than Left takes the right-facing frame. Turning has already returned
		// above.
		var frame =
			facing == RidleyFacing.Left
				? pose.FacingLeft
				: pose.FacingRight;

		// The wings are placed at the enemy place's whole position, not at any tail link.
		_presentation.PublishEncounterFrame(
			sprites,
			new SpriteSource(SpriteSourceKind.RidleyWings),
			frame,
			place.Position.Whole.RelativeToCamera(
				camera),
			ridley.TailAndWingsShading,
			null,
			ActorLayering.InDrawOrder);
	}

	private void DrawTailFrame(
		SpriteFrameBuffer sprites,
		PictureShading colouring,
		RidleyTailLink link,
		EnemyFrameId frame,
		Position16<RoomPixels> camera)
	{
		_presentation.PublishEncounterFrame(
			sprites,
			new SpriteSource(
				SpriteSourceKind.RidleyTail),
			frame,
			link.Position.RelativeToCamera(
				camera),
			colouring,
			null,
			ActorLayering.InDrawOrder);
	}
	}
