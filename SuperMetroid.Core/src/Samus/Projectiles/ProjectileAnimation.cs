using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Plays a shot's animation onto the shot record and draws its current sprite; advances and draws
/// the charge flare.</summary>
internal sealed partial class ProjectileAnimation(
    BeamChargeState charge,
    SamusShotPool pool,
    SamusArtworkBinding artwork
)
{
    private readonly BeamChargeState _charge = charge;
    private readonly SamusShotPool _pool = pool;
    private readonly SamusArtworkBinding _artwork = artwork;

    /// <summary>The horizontal direction the flare is drawn toward for each facing direction.</summary>
    private static IdentityTable<SamusFacingDirection, HorizontalDirection> FlareFacings { get; } =
        new(new Dictionary<SamusFacingDirection, HorizontalDirection>
        {
            [SamusFacingDirection.ForwardOrSpecial] = HorizontalDirection.Right,
            [SamusFacingDirection.Left] = HorizontalDirection.Left,
            [SamusFacingDirection.Right] = HorizontalDirection.Right,
        });

    /// <summary>Advances one shot's animation, writing its sprite and radius onto the shot, and clears the
    /// shot when the playback ends it.</summary>
    internal void AdvanceProjectileAnimation(
        SamusProjectileOccupant shot,
        AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> animation
    )
    {
        Ensure.NotNull(animation);
        // When the playback ends, the shot is cleared through ClearProjectile, so the pool's
        // deletion count moves with it.
        SamusProjectilePlayback.PlayOn(
            animation,
            _artwork.ProjectileFrames,
            (sprite, radius) =>
            {
                // Sprite and radius are written together from one frame, so the shot's radius
                // stays matched to the sprite being shown.
                shot.Sprite = sprite;
                shot.Radius = radius;
            },
            () => ClearProjectile(shot.Projectile)
        );
    }

    /// <summary>Ends one finished shot and counts its deletion in the pool.</summary>
    /// <param name="shot">The shot to clear.</param>
    internal void ClearProjectile(SamusProjectile shot)
    {
        Ensure.NotNull(shot).End();
        // Each call counts one deletion for the one shot it ends.
        _pool.ShotCount.CountDeletion();
    }

    /// <summary>Draws one shot's current sprite into the buffer, or nothing when the shot has no sprite or
    /// its sheet shows nothing for it.</summary>
    /// <param name="sprites">The frame's own sprite channel (destination).</param>
    /// <param name="source">The identity every sprite of this kind shares.</param>
    /// <param name="shot">The shot to draw.</param>
    /// <param name="cameraPosition">The room position of the camera.</param>
    /// <param name="artwork">The projectile sheets, chosen by the shot's pictured beams.</param>
    internal static void DrawShot(
        SpriteFrameBuffer sprites,
        SpriteSource source,
        SamusProjectile shot,
        Position16<RoomPixels> cameraPosition,
        ProjectileDrawArtwork artwork
    )
    {
        Offset16<ScreenPixels> relative = ScreenConversions.RelativeToCamera(
            shot.Position.Whole,
            cameraPosition
        );
        ProjectileSpriteId? spriteId = shot.Sprite;
        // A shot with no sprite assigned yet draws nothing.
        if (spriteId is not { } drawId)
            return;
        // The sheet follows the shot's own pictured beams; the flare below follows Samus's
        // equipped beams instead.
        SpriteSheet sheet = artwork.SheetOf(shot.PicturedBeams);
        string frame = ProjectileSheetFrames.ProjectileFrame(drawId);
        // Frame is only requested for a frame the sheet actually shows.
        if (sheet.ShowsNothing(frame))
            return;
        SpriteSheetFrame drawn = sheet.Frame(frame);
        sprites.Add(new SamusColouredDraw(source, drawn, relative));
    }

    /// <summary>Advances one flare component one step forward.</summary>
    internal void AdvanceFlareComponent(ChargeFlareComponent component)
    {
        _charge.PlayFlareForward(component);
    }

    /// <summary>Draws one flare component for the current pose's flare aim, or nothing when the pose is not armed.</summary>
    /// <param name="sprites">The frame's own sprite channel (destination).</param>
    /// <param name="samus">Whose flare this draws — position, pose, equipped beams.</param>
    /// <param name="cameraPosition">The room position of the camera.</param>
    /// <param name="component">The component to draw.</param>
    /// <param name="turningFloor">The position transform, or nothing.</param>
    /// <param name="artwork">The placement table and the flare sheets.</param>
    internal void DrawFlareComponent(
        SpriteFrameBuffer sprites,
        SamusState samus,
        Position16<RoomPixels> cameraPosition,
        ChargeFlareComponent component,
        TurningFloorTransform? turningFloor,
        ChargeFlareArtwork artwork
    )
    {
        // Only armed poses carry a flare aim; any other pose draws no flare.
        if (SamusPoseMetadata.ReadAim(samus) is not SamusPoseAim.Armed armed)
            return;
        // FlareFacings draws the flare rightward for forward or special facings as well as for
        // right.
        DrawFlareComponentWithMetadata(
            sprites,
            samus,
            cameraPosition,
            component,
            turningFloor,
            artwork,
            new ChargeFlarePose
            {
                Aim = armed.Flare,
                Running =
                    SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Running,
                PoseYOffset = SamusPoseMetadata.ReadArtOrigin(samus),
                Facing = FlareFacings[SamusPoseMetadata.ReadFacingDirection(samus)],
            }
        );
    }

    /// <summary>
    /// Draws one flare component for an already resolved flare pose.
    /// </summary>
    internal void DrawFlareComponentWithMetadata(
        SpriteFrameBuffer sprites,
        SamusState samus,
        Position16<RoomPixels> cameraPosition,
        ChargeFlareComponent component,
        TurningFloorTransform? turningFloor,
        ChargeFlareArtwork artwork,
        ChargeFlarePose pose
    )
    {
        Offset16<RoomPixels> placement = pose.Aim.PlacedBy(artwork.Placement, pose.Running);
        Position16<RoomPixels> center = samus.Position.Whole;
        // The turning floor moves only Samus's centre; the aim placement and pose offset are
        // applied afterward, untransformed.
        Position16<RoomPixels> placed = turningFloor is { } floor
            ? floor.Transform(center)
            : center;
        // The art origin is subtracted vertically: centre (100, 80), placement (12, -4) and
        // PoseYOffset 3 give room point (112, 73) before the camera shift.
        Offset16<RoomPixels> poseOffset = Offset16<RoomPixels>.Of(0, pose.PoseYOffset);
        Offset16<ScreenPixels> relative = ScreenConversions.RelativeToCamera(
            placed + placement - poseOffset,
            cameraPosition
        );
        // A component with no composition for this facing draws nothing.
        if (_charge.FlareComposition(component, pose.Facing) is not { } drawn)
            return;
        SpriteSheetFrame frame = artwork
            .Sheets.SheetOf(SamusBeamCombinations.Of(samus.EquippedBeams))
            .Frame(ProjectileSheetFrames.FlareFrame(drawn));
        // Flare draws always use the charge-flare source kind, unlike shots, whose source the
        // caller passes.
        sprites.Add(
            new SamusColouredDraw(
                new SpriteSource(SpriteSourceKind.SamusChargeFlare),
                frame,
                relative
            )
        );
    }
}
