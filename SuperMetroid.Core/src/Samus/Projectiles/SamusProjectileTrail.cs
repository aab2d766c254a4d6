using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// A beam trail of two sides, pictured for one combination of beams and placed at an origin in the room.
public sealed partial class SamusProjectileTrail : IStateGraphNode
{
    /// <summary>
    /// A new trail has sides without animations, so IsFinished is already true until a side is
    /// given an animation.
    /// </summary>
    internal SamusProjectileTrail(SamusBeamCombination picturedBeams, Position16<RoomPixels> origin)
    {
        PicturedBeams = picturedBeams;
        Origin = origin;
        Left = new SamusProjectileTrailSide();
        Right = new SamusProjectileTrailSide();
    }

    public SamusProjectileTrailSide Left { get; }

    public SamusProjectileTrailSide Right { get; }

    public SamusBeamCombination PicturedBeams { get; }

    internal Position16<RoomPixels> Origin { get; }

    /// True once both sides have ended.
    internal bool IsFinished => Left.HasEnded && Right.HasEnded;

    /// Where a side of the trail shows on screen for the given camera.
    internal Offset16<ScreenPixels> PlaceOnScreen(SamusProjectileTrailSide side, Position16<RoomPixels> camera)
    {
        Ensure.NotNull(side, nameof(side));
        // Origin is made camera-relative first, so the side's displayed offset stays in room units
        // and holds for any camera.
        Offset16<ScreenPixels> relative = ScreenConversions.RelativeToCamera(Origin, camera);
        // Uses DisplayedOffset, not Offset, so what is drawn follows the shown offset even when
        // the two differ.
        return Offset16<ScreenPixels>.Of(relative.X + side.DisplayedOffset.X, relative.Y + side.DisplayedOffset.Y);
    }
}
