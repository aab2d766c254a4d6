using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// How the arm cannon is held: where its <see cref="Cover"/> is between closed and open, and
/// where the cannon is drawn relative to the body.
///
/// While the cover is moving, <see cref="SamusArmCannonState.Update"/> steps the move on instead
/// of looking for a new one.
/// </summary>
public sealed partial class SamusArmCannonState : IStateGraphNode
{
    /// <summary>
    /// The HUD item seen on the last update, to tell a new selection apart from one that stays.
    /// </summary>
    internal HudItem PreviousSelectedHudItem { get; set; }

    /// <summary>
    /// The cover starts closed, so an item that opens it first has to wait out the selection wait.
    /// </summary>
    internal SamusArmCannonCover Cover { get; set; } = SamusArmCannonCover.Closed;

    /// <summary>
    /// Checked before any move starts, so no cover move begins while this wait is still running.
    /// </summary>
    internal readonly UpdateCountdown stability = UpdateCountdown.Lasting(2);

    private readonly SamusArtworkBinding _artwork;

    internal SamusArmCannonState(SamusArtworkBinding artwork)
    {
        Ensure.NotNull(artwork, nameof(artwork));

        _artwork = artwork;
    }

    public SamusArmCannonDrawOrder DrawOrder { get; internal set; }

    /// <summary>
    /// Watches which HUD item is selected. A new selection restarts a two-update wait; otherwise
    /// the wait is stepped on. A cover that is opening or closing moves on by one step; a stopped
    /// cover starts a move once the selection has settled. The draw order then follows the pose.
    /// </summary>
    public void Update(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));

        if (samus.SelectedHudItem != PreviousSelectedHudItem)
        {
            // The update that sees the new selection counts as the first of the two, so the wait
            // is never longer than two updates.
            stability!.Restart(2);
            stability.Count();
            PreviousSelectedHudItem = samus.SelectedHudItem;
        }
        else
        {
            stability!.Step();
        }

        // A moving cover always finishes its move before the selection is looked at again, even if
        // the item changed partway through.
        if (Cover is SamusArmCannonCover.Opening or SamusArmCannonCover.Closing)
        {
            Cover = Cover.Advanced();
        }
        else
        {
            TryStartTransition(samus.SelectedHudItem);
        }

        // Set on every update, moving or not, because the pose can change while the cover stays
        // still.
        DrawOrder = Placement(samus.Pose).DrawOrder;
    }

    public void Draw(SpriteFrameBuffer sprites, SamusState samus, Position16<RoomPixels> cameraPosition, int frameCounter)
    {
        Ensure.NotNull(sprites, nameof(sprites));
        Ensure.NotNull(samus, nameof(samus));

        // Nothing is drawn when the cover has no picture, or while the invincibility flicker hides Samus.
        if (Cover.Shown is not { } shown || (!samus.InvincibilityTimer.IsZero && SamusCadenceDefinitions.InvincibilityFlickerHidden.IsInSecondHalfAt(frameCounter)))
        {
            return;
        }

        var placement = Placement(samus.Pose);
        var frame = samus.AnimationFrameOf(samus.Pose);
        var direction = placement.Direction(samus.Pose, frame);
        var nozzleOffset = placement.Offset(frame);

        // The offset is measured from the pose's art origin rather than from Samus's position.
        var artOrigin = SamusPoseMetadata.ReadArtOrigin(samus);
        // Only the vertical part of the offset is taken from the art origin; the horizontal part
        // comes from the placement alone.
        var armOrigin = ScreenConversions.RelativeToCamera(samus.Position.Whole + nozzleOffset - Offset16<RoomPixels>.Of(0, artOrigin), cameraPosition);

        // The arm cannon's pictures live in Samus's overlay sheet.
        var sheets = samus.Presentation.Sheets;
        sprites.Add(new SamusColouredDraw(
            new SpriteSource(SpriteSourceKind.SamusArmCannon),
            sheets.Get(SpriteSheetId.SamusOverlays).Frame(SamusOverlaySheetDefinitions.ArmCannonFrame(direction, shown)),
            armOrigin));
    }

    /// <summary>
    /// Starts the cover opening or closing when the selected item wants the cannon the other way
    /// than <see cref="SamusArmCannonCover.OpenOrOpening"/> says it is.
    /// </summary>
    private void TryStartTransition(HudItem selectedHudItem)
    {
        // Wait until the selection has settled.
        if (stability!.IsRunning) return;

        var wantsOpen = SamusArmCannonOpening.Opens(selectedHudItem);
        // Nothing changes when the cover is already open or opening, or closed or closing, the way
        // the item wants.
        if (Cover.OpenOrOpening == wantsOpen) return;

        // An opening starts from the slightly open picture, and a closing starts from the fully
        // open one.
        Cover = wantsOpen
            ? new SamusArmCannonCover.Opening(SamusArmCannonCoverFrame.SlightlyOpen)
            : new SamusArmCannonCover.Closing(SamusArmCannonCoverFrame.FullyOpen);
    }

    private SamusArmCannonPlacement Placement(SamusPoseId pose) => _artwork.ArmCannon.Placement(pose);
}
