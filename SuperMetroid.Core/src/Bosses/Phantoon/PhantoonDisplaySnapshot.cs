/*
 * Copies a Phantoon state's displayed wave, whole-pixel body position, visibility and pixelation
 * block size into a record.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public sealed partial record PhantoonDisplaySnapshot(
    PhantoonWave Wave,
    Position16<RoomPixels> BodyPlacement,
    PhantoonBodyVisibility BodyVisibility,
    int PixelationBlockSize) : IStateGraphNode
{
    public static PhantoonDisplaySnapshot Capture(PhantoonEnemyState phantoon)
    {
        // Runs before any member is read, so a null argument reaches Ensure.NotNull first.
        Ensure.NotNull(phantoon);

        // Takes the Displayed members and only the Whole part of the body position.
        return new PhantoonDisplaySnapshot(
            phantoon.BodyWave.DisplayedWave,
            phantoon.Body.Position.Whole,
            phantoon.BodyVisibility.DisplayedVisibility,
            phantoon.BodyVisibility.DisplayedPixelationBlockSize);
    }
}
