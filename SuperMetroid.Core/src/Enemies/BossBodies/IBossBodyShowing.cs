/*
 * Tells where a boss body sits and which layers it hides.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

internal interface IBossBodyShowing
{
    Position16<RoomPixels>? BodyPlacement { get; }

    bool BodyHidden { get; }

    bool HidesBackgroundLayer => false;
}
