/*
 * Adapts body parts and a placement source to the display interface, and publishes the parts only
 * while they are shown.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.BossBodies;

internal sealed partial class PlacedBossBody : IBossBodyDisplay
{
    private readonly IBossBodyShowing _showing;

    public PlacedBossBody(BossBodyParts parts, IBossBodyShowing showing)
    {
        _showing = Ensure.NotNull(showing);
        Parts = Ensure.NotNull(parts);
    }

    internal BossBodyParts Parts { get; }

    /// <summary>
    /// Null while the parts are not shown; otherwise it publishes them anew with the current
    /// placement.
    /// </summary>
    BossBodyShowing? IBossBodyDisplay.Showing =>
        Parts.IsShown
            ? new BossBodyShowing(Parts.Publish(), _showing.BodyPlacement)
            : null;

    bool IBossBodyDisplay.HidesBodyLayer => _showing.BodyHidden;

    bool IBossBodyDisplay.HidesBackgroundLayer => _showing.HidesBackgroundLayer;
}
