/*
 * Fixed tuning for the ghost's appearance cycle: countdown lengths in updates, spawn offsets keyed
 * by Samus's direction of travel, a flicker schedule, the bobbing speeds and the margin of the
 * still window. The ghost behavior reads these values for its countdowns and for placing the ghost
 * relative to Samus's whole-pixel position.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WreckedShip;

public static partial class WreckedShipGhostAppearanceDefinitions {
    /// <summary>
    /// Used only for the first wait; each wait after a vanish uses ReappearanceDelay instead.
    /// </summary>
    internal const int InitialDelay = 280;
    private const int FirstWatchExtraDelay = 160;
    internal const int FlickerFirstStepDelay = 1;
    internal const int VisibleDuration = 120;
    internal const int ReappearanceDelay = 120;
    /// <summary>
    /// Samus must stay inside the StillMargin window for this many consecutive updates before a
    /// spawn with her motion recorded as still.
    /// </summary>
    internal const int StillPositionDuration = 64;
    /// <summary>
    /// Samus must keep an unchanged direction on both axes for this many consecutive updates before
    /// the ghost spawns.
    /// </summary>
    internal const int SteadyFacingDuration = 16;

    /// <summary>
    /// Each of the nine direction pairs maps to plus or minus 64 on an axis she is moving along,
    /// signed like the movement, or 0 on a still axis; for example, toward larger X and still
    /// vertically gives (64, 0).
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusMotion, Offset16<RoomPixels>> SpawnOffsets = new Dictionary<SamusMotion, Offset16<RoomPixels>> {
        [new SamusMotion(SamusAxisMotion.TowardSmaller, SamusAxisMotion.TowardSmaller)] = new Offset16<RoomPixels>(-64, -64),
        [new SamusMotion(SamusAxisMotion.Still, SamusAxisMotion.TowardSmaller)] = new Offset16<RoomPixels>(0, -64),
        [new SamusMotion(SamusAxisMotion.TowardLarger, SamusAxisMotion.TowardSmaller)] = new Offset16<RoomPixels>(64, -64),
        [new SamusMotion(SamusAxisMotion.TowardSmaller, SamusAxisMotion.Still)] = new Offset16<RoomPixels>(-64, 0),
        [new SamusMotion(SamusAxisMotion.Still, SamusAxisMotion.Still)] = new Offset16<RoomPixels>(0, 0),
        [new SamusMotion(SamusAxisMotion.TowardLarger, SamusAxisMotion.Still)] = new Offset16<RoomPixels>(64, 0),
        [new SamusMotion(SamusAxisMotion.TowardSmaller, SamusAxisMotion.TowardLarger)] = new Offset16<RoomPixels>(-64, 64),
        [new SamusMotion(SamusAxisMotion.Still, SamusAxisMotion.TowardLarger)] = new Offset16<RoomPixels>(0, 64),
        [new SamusMotion(SamusAxisMotion.TowardLarger, SamusAxisMotion.TowardLarger)] = new Offset16<RoomPixels>(64, 64)
    };

    /// <summary>
    /// Hold and show steps alternate; the Unchanged holds shrink from 8 to 5 updates while the
    /// Shown steps grow from 1 to 3, so the shows come closer together.
    /// </summary>
    public static IReadOnlyList<WreckedShipGhostFlickerTiming> FlickerTimings { get; } = [
        new WreckedShipGhostFlickerTiming(8, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(1, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(8, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(1, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(7, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(1, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(7, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(2, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(6, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(2, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(6, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(3, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(5, WreckedShipGhostFlickerVisibility.Unchanged),
        new WreckedShipGhostFlickerTiming(3, WreckedShipGhostFlickerVisibility.Shown),
        new WreckedShipGhostFlickerTiming(5, WreckedShipGhostFlickerVisibility.Unchanged)
    ];

    internal static SignedSixteenSixteen BobStartSpeed { get; } = SignedSixteenSixteen.FromWholePixels(1);
    internal static SignedSixteenSixteen BobAcceleration { get; } = SignedSixteenSixteen.FromPixelFraction(3, 32);
    /// <summary>
    /// With the bounds at position minus and plus this margin and an exclusive upper bound, the
    /// still window on each axis runs from one pixel below the old position up to the old position.
    /// </summary>
    internal static Offset16<RoomPixels> StillMargin { get; } = new Offset16<RoomPixels>(1, 1);
}
