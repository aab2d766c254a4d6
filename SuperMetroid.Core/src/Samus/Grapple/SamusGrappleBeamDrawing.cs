using System;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Composition of the grapple eyes, flare, rope, and Samus's held-element art.
/// </summary>
public static partial class SamusGrappleBeamDrawing
{
	/// <summary>
	/// Classifies a grapple phase into the art composition it uses.
	/// </summary>
	/// <exception cref="ArgumentOutOfRangeException">The phase is not part of the grapple lifecycle.</exception>
	public static SamusGrappleDrawing DrawingFor(GrapplePhase phase)
	{
		// Inactive draws ordinarily; a value outside the enum throws instead of silently picking a
		// composition.
		return phase switch
		{
			GrapplePhase.Inactive => SamusGrappleDrawing.Ordinary,
			GrapplePhase.Firing or
			GrapplePhase.ConnectedSwinging or
			GrapplePhase.ConnectedLocked or
			GrapplePhase.WallGrab or
			GrapplePhase.WallGrabRelease => SamusGrappleDrawing.Beam,
			GrapplePhase.CancelPending or
			GrapplePhase.CancelPendingFromConnectedPose or
			GrapplePhase.ReleaseFromSwing or
			GrapplePhase.WallJumping or
			GrapplePhase.Dropped => SamusGrappleDrawing.Teardown,
			_ => throw new ArgumentOutOfRangeException(nameof(phase), phase, "Undefined GrapplePhase.")
		};
	}

	/// <summary>
	/// Draws the main charge flare at its locked beam origin.
	/// </summary>
	/// <remarks>
	/// The frame advances only while the flare is displayed. No Samus frame context is modified.
	/// </remarks>
	/// <exception cref="ArgumentNullException"><paramref name="samus"/> or <paramref name="sprites"/> is null.</exception>
	public static bool DrawFlareBeforeSamus(
		SamusState samus,
		SpriteFrameBuffer sprites,
		Position16<RoomPixels> cameraPosition,
		ProjectileDrawArtwork sheets)
	{
		Ensure.NotNull(samus, nameof(samus));
		Ensure.NotNull(sprites, nameof(sprites));

		SamusGrappleState grapple = samus.Grapple;
		// Nothing is drawn, and the flare animation is not advanced, outside beam phases or while
		// no flare stage is set.
		if (DrawingFor(grapple.Phase) != SamusGrappleDrawing.Beam ||
			grapple.FlareStage == GrappleFlareStage.None)
		{
			return false;
		}

		// A fresh fire restarts the flare loop before the forward step, so that step applies to
		// the restarted animation.
		if (grapple.FlareStage == GrappleFlareStage.JustFired)
		{
			grapple.Flare.RestartAtLoop();
		}
		grapple.Flare.PlayForward();

		Offset16<ScreenPixels> origin = ScreenConversions.RelativeToCamera(
			grapple.FlareOrigin,
			cameraPosition);
		// The sheet follows the equipped beam combination, so the same flare picture differs per
		// beam set.
		ProjectileSpriteId pictureId = ChargeFlarePictures.MainFlare(grapple.Flare.Picture);
		SpriteSheetFrame frame = sheets
			.SheetOf(SamusBeamCombinations.Of(samus.EquippedBeams))
			.Frame(ProjectileSheetFrames.FlareFrame(pictureId));
		sprites.Add(new SamusColouredDraw(
			new SpriteSource(SpriteSourceKind.SamusGrappleFlare),
			frame,
			origin));
		return true;
	}

	/// <summary>
	/// Resets the visual endpoint and rope slots at the instant the grapple quick-fires the beam.
	/// </summary>
	internal static void InitializeBeamAnimation(SamusGrappleState grapple)
	{
		// JustFired makes the next flare draw restart the flare loop.
		grapple.FlareStage = GrappleFlareStage.JustFired;
		grapple.Flare.Clear();
		grapple.Endpoint.Show(GrappleAnimations.Endpoint);
		grapple.Rope.Show(GrappleAnimations.Rope, 6);
	}

	/// <summary>
	/// Draws the connected rope and terminal eyes from locked room-pixel positions.
	/// </summary>
	/// <remarks>
	/// The eyes advance only while the grapple is drawn as a beam.
	/// </remarks>
	/// <exception cref="ArgumentNullException">
	/// <paramref name="grapple"/>, <paramref name="sprites"/> or <paramref name="sheet"/> is null.
	/// </exception>
	/// <exception cref="InvalidOperationException">The flare stage is undefined.</exception>
	public static void DrawConnectedBeam(
		SamusGrappleState grapple,
		SpriteFrameBuffer sprites,
		Position16<RoomPixels> cameraPosition,
		SpriteSheet sheet)
	{
		Ensure.NotNull(grapple, nameof(grapple));
		Ensure.NotNull(sprites, nameof(sprites));

		if (DrawingFor(grapple.Phase) != SamusGrappleDrawing.Beam)
		{
			return;
		}

		// The eyes step before the rope-length check, so they animate even on frames that return
		// early.
		grapple.Endpoint.Step();

		SpriteSheet spriteSheet = Ensure.NotNull(sheet, nameof(sheet));
		GrappleRopeOrientation orientation = GrappleRopeOrientations.For(grapple.Angle);

		// This runs once per beam draw, before the length check: None becomes JustFired, then
		// Shown on the next draw.
		grapple.FlareStage = grapple.FlareStage switch
		{
			GrappleFlareStage.None => GrappleFlareStage.JustFired,
			GrappleFlareStage.JustFired or GrappleFlareStage.Shown => GrappleFlareStage.Shown,
			_ => throw new InvalidOperationException(
				$"Undefined {nameof(GrappleFlareStage)} {grapple.FlareStage}.")
		};

		// A length of zero or less draws neither rope nor eyes.
		if (grapple.RopeLength <= 0)
		{
			return;
		}

		// Segment direction comes from the origin-to-anchor vector, while orientation and mirror
		// use the stored angle.
		RotationAngle aimAngle = SamusGrappleMovement.CalculateAngleFromXY(
			grapple.Anchor - grapple.FlareOrigin);
		// X uses the sine a quarter turn ahead, so each segment moves 8 pixels along the aim line.
		FixedVector<ScreenPixels> segmentStep = new(
			SegmentStep(SamusGrappleSwing.ReadSignedSine(aimAngle + RotationAngle.QuarterTurn)),
			SegmentStep(SamusGrappleSwing.ReadSignedSine(aimAngle)));
		SpriteMirror rotationMirror = RopeMirror(grapple.Angle);
		grapple.Rope.Step();

		FixedVector<ScreenPixels> cursor = FixedVector<ScreenPixels>.FromWholePixels(
			ScreenConversions.RelativeToCamera(grapple.FlareOrigin, cameraPosition));
		// One element per 8 pixels, at least one: a length of 20 gives 2, a length of 5 gives 1.
		int elementCount = Math.Max(1, grapple.RopeLength / 8);
		GrappleRopePicture picture = grapple.Rope.Showing;

		for (int index = 0; index < elementCount; index++)
		{
			SpriteSheetFrame ropeFrame = spriteSheet.Frame(GrappleSheets.RopeFrame(
				orientation,
				picture,
				rotationMirror));
			sprites.Add(new SamusColouredDraw(
				new SpriteSource(SpriteSourceKind.SamusGrappleRope),
				ropeFrame,
				cursor.Whole));
			// The cursor stays in fixed point so fractional steps add up; only its whole part is
			// drawn.
			cursor += segmentStep;
			// Each later segment shows the picture that precedes the current one in the rope
			// sequence.
			picture = GrappleAnimations.RopePictureBefore[picture];
		}

		SpriteSheetFrame endpointFrame = spriteSheet.Frame(GrappleSheets.EndpointFrame(grapple.Endpoint.Showing));
		sprites.Add(new SamusColouredDraw(
			new SpriteSource(SpriteSourceKind.SamusGrappleEndpoint),
			endpointFrame,
			ScreenConversions.RelativeToCamera(grapple.Anchor, cameraPosition)));
	}

	private static SignedSixteenSixteen SegmentStep(UnitComponent component)
	{
		return component.ExactReachOf(8);
	}

	/// <summary>Mirror selected by the rope angle's quadrant.</summary>
	internal static SpriteMirror RopeMirror(RotationAngle angle)
	{
		// For example, angles from a half turn up to three quarters mirror horizontally only,
		// while those from three quarters onward mirror both ways.
		bool yNegative = angle >= RotationAngle.HalfTurn;
		bool xPositive = angle < RotationAngle.QuarterTurn ||
			angle >= RotationAngle.ThreeQuarterTurn;
		return (yNegative ? SpriteMirror.Horizontal : SpriteMirror.None) |
			(xPositive ? SpriteMirror.Vertical : SpriteMirror.None);
	}

	/// <summary>Clears all flare state at the connected-pose cancel boundary.</summary>
	internal static void ClearFlareAnimation(SamusGrappleState grapple)
	{
		grapple.FlareStage = GrappleFlareStage.None;
		grapple.Flare.Clear();
	}
}
